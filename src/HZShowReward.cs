/*
 * PlayMaker action that shows a Heyzap incentivized ad only if one is available, logging either
 * outcome, and finishes without waiting for the ad to close.
 */
using HutongGames.PlayMaker;

[ActionCategory("Advertising")]
[Tooltip("Show HeyZap ")]
public class HZShowReward : FsmStateAction
{
	public HZShowReward()
	{}
	
	public override void OnEnter()
	{
		if (Heyzap.HZIncentivizedAd.IsAvailable())
		{
			UnityEngine.Debug.Log("@@@@@@ Heyzap Show Reward");
			Heyzap.HZIncentivizedAd.Show();
		}
		else
		{
			UnityEngine.Debug.Log("@@@@@@ Heyzap No Reward to Show");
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
