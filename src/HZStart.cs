/*
 * PlayMaker action that starts Heyzap with the id held in an FSM string and a second argument of
 * 0, then logs and finishes.
 */
using HutongGames.PlayMaker;

[Tooltip("Initialize HeyZap Session")]
[ActionCategory("Advertising")]
public class HZStart : FsmStateAction
{
	public FsmString id;
	
	public HZStart()
	{}
	
	public override void OnEnter()
	{
		Heyzap.HeyzapAds.start(id.Value, 0);
		
		UnityEngine.Debug.Log("@@@@@@ Heyzap Initialized");
		
		Finish();
	}
	
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
		id = null;
	}
}
