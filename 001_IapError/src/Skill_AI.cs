using UnityEngine;

/// <summary>
/// Automatic skill use of an AI unit; the unit removes it when it is reset.
/// </summary>
public class Skill_AI : MonoBehaviour
{
}
