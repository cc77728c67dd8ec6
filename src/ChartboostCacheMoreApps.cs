/*
 * Fire-and-forget PlayMaker action that asks Chartboost to cache its More Apps screen at the
 * default location, logs a marker line and finishes at once.
 */
using HutongGames.PlayMaker;
using ChartboostSDK;
using UnityEngine;

[ActionCategory("Advertising")]
[Tooltip("ChartboostMoreApps")]
public class ChartboostCacheMoreApps : FsmStateAction
{
	public ChartboostCacheMoreApps()
	{}
	
	public override void OnEnter()
	{
		Chartboost.cacheMoreApps( CBLocation.Default );		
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
