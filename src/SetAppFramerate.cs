/*
 * PlayMaker action that sets Unity's target frame rate from an FSM integer once on entry and
 * finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class SetAppFramerate : FsmStateAction
{
	
	[RequiredField]
	public FsmInt appFPS;
	
	public SetAppFramerate(){}
	
	public override void Reset(){
		appFPS = null;
	}
	
	public override void OnEnter()
	{
		Application.targetFrameRate = appFPS.Value;
		Finish();
	}
	
}
