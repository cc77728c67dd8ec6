/*
 * PlayMaker action that branches on whether Heyzap has an interstitial ready, logging and sending
 * haveAdtoShow or noAdtoShow; everyFrame keeps it polling instead of finishing after the first
 * check.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("Advertising")]
[Tooltip("Call Interstitial Ad")]
public class HZHasInterstitial : FsmStateAction
{
	[Tooltip("Have Ad To Show")]
	public FsmEvent haveAdtoShow;
	
	[Tooltip("Dont have Ad To Show")]
	public FsmEvent noAdtoShow;
	
	/// <summary>
	/// When true, OnEnter skips Finish so OnUpdate repeats the check and sends an event every
	/// frame.
	/// </summary>
	public bool everyFrame;
	
	public HZHasInterstitial()
	{}
	
	public override void OnEnter()
	{
		CheckStatus();
		
		if (!everyFrame)
		{
			Finish();
		}
	}
	
	void CheckStatus()
	{
		if (Heyzap.HZInterstitialAd.isAvailable())
		{
			Debug.Log("@@ HAS HZ interstitial to show :)");
			Fsm.Event(haveAdtoShow);
			return;
		}
		
		Debug.Log("@@ NO HZ interstitial to show :(");
		Fsm.Event(noAdtoShow);
	}
	
	public override void OnUpdate()
	{
		CheckStatus();
	}
	
	public override void OnExit()
	{
	}
	
	public override void Reset()
	{
		haveAdtoShow = null;
		noAdtoShow = null;
		everyFrame = false;
	}
}
