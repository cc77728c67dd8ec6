using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class LogInGP : FsmStateAction
{
	public LogInGP() {}

	public override void Reset() {	}

	/// <summary>
	/// Finishes without touching Social; StartGP is the action that authenticates.
	/// </summary>
	public override void OnEnter()
	{
		Finish();
	}

}
