/*
 * Sends one integer under a fixed key to Everyplay as metadata, then finishes.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("EveryPlay")]
[Tooltip("EveryPlay")]
public class EveryplaySetMetaData : FsmStateAction
{
	/// <summary>
	/// Plain string, so it cannot be bound to an FSM variable.
	/// </summary>
	public string key;
	public FsmInt intVariable;

	public EveryplaySetMetaData(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{		
		
		Everyplay.SetMetadata(key, intVariable.Value);
		Debug.Log("## EVERYPLAY SET METADATA ##");
		Finish();
	}
}
