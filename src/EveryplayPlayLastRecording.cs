/*
 * PlayMaker action that asks Everyplay to play back the most recent recording, logs a marker line,
 * and finishes immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[Tooltip("EveryPlay")]
[ActionCategory("EveryPlay")]
public class EveryplayPlayLastRecording : FsmStateAction
{
	
	public EveryplayPlayLastRecording(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{	
		Everyplay.PlayLastRecording();
		
		Debug.Log("## EVERYPLAY PlayLastRecording ##");
		Finish();
	}
}
