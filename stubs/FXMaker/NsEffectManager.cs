// Stand-in for FX Maker's NsEffectManager.
using UnityEngine;

public class NsEffectManager
{
	/// Effects are not played by the engine stand-in, so there is no playback speed to change.
	public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
	{
	}
}
