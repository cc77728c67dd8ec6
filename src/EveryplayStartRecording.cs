/*
 * PlayMaker action that starts an Everyplay recording, logs it and finishes;
 * EveryplayStopRecording is the matching action that ends it.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[Tooltip("EveryPlay")]
[ActionCategory("EveryPlay")]
public class EveryplayStartRecording : FsmStateAction
{
	
	public EveryplayStartRecording(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{	
		
		Everyplay.StartRecording();

		Debug.Log("## EVERYPLAY STARTED RECORDING ##");
		Finish();
	}
}
