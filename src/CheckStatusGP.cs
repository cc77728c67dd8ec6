using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory ("DaldenexFramework")]
[Tooltip("CheckStatusGP")]
public class CheckStatusGP : FsmStateAction
{
	
	[Tooltip("Logged on GP")]
	public FsmEvent logged;
	
	[Tooltip("Not Logged on GP")]
	public FsmEvent notLogged;

	[Tooltip("Repeat every frame while the state is active.")]
	public bool everyFrame;

	public CheckStatusGP(){}
	
	public override void Reset()
	{
		logged = null;
		notLogged = null;
		
		everyFrame = false;
	}

	
	public override void OnEnter()
	{
		if (!everyFrame)
		{
			Finish();
		}
	}
	
	/// <summary>
	/// Sends logged only while the local user is authenticated; otherwise nothing is sent.
	/// </summary>
	void CheckStatus()
	{
		
		if (Social.localUser.authenticated)
		{
			Fsm.Event(logged);
			return;
		}
		

	}

	/// <summary>
	/// Polls on each update, which runs only while everyFrame keeps the action unfinished.
	/// </summary>
	public override void OnUpdate ()
	{
		CheckStatus();
	}

}
