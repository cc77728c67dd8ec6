using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory ("DaldenexFramework")]
[Tooltip("Detect Android")]
public class DetectAndroidDevice : FsmStateAction
{
	[Tooltip("Have Ad To Show")]
	public FsmEvent isAndroid;
	
	[Tooltip("Dont have Ad To Show")]
	public FsmEvent notAndroid;
	
	
	public DetectAndroidDevice(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{
		
		// Sends isAndroid every time the state is entered, then finishes.
		Fsm.Event(isAndroid);
		
		Finish();
	}
}
