/*
 * PlayMaker action that asks Heyzap to fetch an interstitial ad ahead of time, logs it and
 * finishes without waiting for the fetch.
 */
using HutongGames.PlayMaker;

[Tooltip("CAche HeyZap ")]
[ActionCategory("Advertising")]
public class HZCacheInterstitial : FsmStateAction
{
	public HZCacheInterstitial()
	{}
	
	public override void OnEnter()
	{
		Heyzap.HZInterstitialAd.fetch();
		
		UnityEngine.Debug.Log("@@@@@@ Heyzap Cached");
		
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
	}
}
