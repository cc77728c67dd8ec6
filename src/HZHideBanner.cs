/*
 * PlayMaker action that hides the Heyzap banner, logs a marker line and finishes; HZShowBanner is
 * the action that shows it.
 */
using HutongGames.PlayMaker;

[Tooltip("Show HeyZap ")]
[ActionCategory("Advertising")]
public class HZHideBanner : FsmStateAction
{
	public HZHideBanner()
	{}
	
	public override void OnEnter()
	{
		Heyzap.HZBannerAd.hide();
		
		UnityEngine.Debug.Log("@@@@@@ Heyzap banner");
		
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
	}
}
