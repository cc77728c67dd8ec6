/*
 * PlayMaker action that shows the Chartboost More Apps screen at the default location, logs a
 * marker line and finishes in the same frame.
 */
using HutongGames.PlayMaker;
using ChartboostSDK;
using UnityEngine;

[Tooltip("ChartboostMoreApps")]
[ActionCategory("Advertising")]
public class ChartboostMoreApps : FsmStateAction
{
	public ChartboostMoreApps()
	{}
	
	public override void OnEnter()
	{
		Chartboost.showMoreApps( CBLocation.Default );
		
		Debug.Log("@@@@@@ Chartboost More Apps");
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
	}
}
