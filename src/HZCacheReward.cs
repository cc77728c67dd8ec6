/*
 * PlayMaker action that asks Heyzap to fetch an incentivized ad, logs it and finishes without
 * waiting for the load result.
 */
using HutongGames.PlayMaker;

[ActionCategory("Advertising")]
[Tooltip("CAche HeyZap reward ")]
public class HZCacheReward : FsmStateAction
{
	public HZCacheReward()
	{}
	
	public override void OnEnter()
	{
		 Heyzap.HZIncentivizedAd.fetch();
		UnityEngine.Debug.Log("@@@@@@ Heyzap reward Cached");
		
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
	}
}
