/*
 * PlayMaker action that tells Heyzap to show an interstitial, logs a line and finishes in the same
 * frame; the availability check lives in HZHasInterstitial.
 */
using HutongGames.PlayMaker;

[Tooltip("Show HeyZap ")]
[ActionCategory("Advertising")]
public class HZShowInterstitial : FsmStateAction
{
	public HZShowInterstitial()
	{}
	
	public override void OnEnter()
	{
		Heyzap.HZInterstitialAd.show();
		
		UnityEngine.Debug.Log("@@@@@@ Heyzap Initialized");
		
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
	}
}
