/// <summary>
/// Skill behaviour for class 3120. No slot has scripted behaviour: every skill plays the base
/// animation, effect and sound of SkillScriptBase.
/// </summary>
public class SkillScript_3120 : SkillScriptBase
{
}
