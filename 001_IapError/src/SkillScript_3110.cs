/// <summary>
/// Skill behaviour for class 3110. No slot has scripted behaviour: every skill plays the base
/// animation, effect and sound of SkillScriptBase.
/// </summary>
public class SkillScript_3110 : SkillScriptBase
{
}
