/*
 * PlayMaker action that branches on UniRate's ratedThisVersion flag, sending haveAdtoShow when
 * this version was rated and noAdtoShow when it was not.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class RateGameRated : FsmStateAction
{

	[Tooltip("Have Ad To Show")]
	public FsmEvent haveAdtoShow;
	
	[Tooltip("Dont have Ad To Show")]
	public FsmEvent noAdtoShow;
	
	public bool everyFrame;
	
	public RateGameRated(){}
	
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
		bool ratedThisV = UniRate.Instance.ratedThisVersion;
		
		
		Debug.Log("RATED: " + ratedThisV);
		
		// An unrated version sends noAdtoShow and returns early; only a rated one reaches
		// haveAdtoShow.
		if (!ratedThisV)
		{
			Fsm.Event(noAdtoShow);
			return;
		}
		Fsm.Event(haveAdtoShow);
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
