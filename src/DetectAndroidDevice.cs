/*
 * PlayMaker action that checks the runtime platform once on entry and sends one of two events,
 * with no per-frame option.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory ("DaldenexFramework")]
[Tooltip("Detect Android")]
public class DetectAndroidDevice : FsmStateAction
{
	/// <summary>
	/// Sent when the platform is Android.
	/// </summary>
	[Tooltip("Have Ad To Show")]
	public FsmEvent isAndroid;
	
	[Tooltip("Dont have Ad To Show")]
	public FsmEvent notAndroid;
	
	
	public DetectAndroidDevice(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{
		
		// Sends isAndroid on Android, notAndroid on any other platform, then finishes.
		if (Application.platform == RuntimePlatform.Android)
			Fsm.Event(isAndroid);
		else
			Fsm.Event(notAndroid);
		
		Finish();
	}
}
