/*
 * Counterpart of EveryplayStartRecording: stops the Everyplay recording, logs a marker line and
 * finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[Tooltip("EveryPlay")]
[ActionCategory("EveryPlay")]
public class EveryplayStopRecording : FsmStateAction
{
	
	public EveryplayStopRecording(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{	
		Everyplay.StopRecording();

		Debug.Log("## EVERYPLAY STOPPED RECORDING ##");
		Finish();
	}
}
