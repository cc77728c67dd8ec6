/*
 * PlayMaker action that requests an incentivized ad from Heyzap only when none is already
 * available, then finishes without waiting.
 */
using HutongGames.PlayMaker;

[Tooltip("Show HeyZap ")]
[ActionCategory("Advertising")]
public class HZLoadReward : FsmStateAction
{
	public HZLoadReward()
	{}
	
	public override void OnEnter()
	{
		if (!Heyzap.HZIncentivizedAd.IsAvailable())
		{
			UnityEngine.Debug.Log("@@@@@@ Heyzap Load Reward");
			Heyzap.HZIncentivizedAd.Fetch();
		}
		
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
	}
}
