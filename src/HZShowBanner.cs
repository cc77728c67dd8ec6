/*
 * PlayMaker action that shows the Heyzap banner at the bottom position, logs it and finishes;
 * HZHideBanner hides it again.
 */
using HutongGames.PlayMaker;

[ActionCategory("Advertising")]
[Tooltip("Show HeyZap ")]
public class HZShowBanner : FsmStateAction
{
	public HZShowBanner()
	{}
	
	public override void OnEnter()
	{
		Heyzap.HZBannerAd.show("bottom");
		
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
