using UnityEngine;
using Element;

/// <summary>
/// This class has no members.
/// </summary>
public class IndicatorPanel : MonoBehaviour {

	
}
