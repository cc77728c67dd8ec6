/*
 * PlayMaker action that opens Everyplay's sharing dialog, logs a marker line and finishes without
 * waiting for the dialog to close.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("EveryPlay")]
[Tooltip("EveryPlay")]
public class EveryplayShowSharingModal : FsmStateAction
{
	
	public EveryplayShowSharingModal(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{	
		Everyplay.ShowSharingModal();
		Debug.Log("## EVERYPLAY ShowSharingModal ##");
		Finish();
	}
}
