/*
 * PlayMaker action that logs whether UniRate marks this version as rated and, if not, calls
 * UniRate's RateIfNetworkAvailable before finishing.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class RateGame : FsmStateAction
{
	public RateGame(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{
		
		bool ratedThisV = UniRate.Instance.ratedThisVersion;
		
		
		Debug.Log("RATED: " + ratedThisV);
		

		if (!ratedThisV)
		{
			UniRate.Instance.RateIfNetworkAvailable();
		}

		
		Finish();
	}
	
}
