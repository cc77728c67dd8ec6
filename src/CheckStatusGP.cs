/*
 * PlayMaker action that branches on whether the Unity Social local user is authenticated, sending
 * logged or notLogged; with everyFrame set it skips Finish and rechecks on every update.
 */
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
		CheckStatus();
		
		// Finishing here stops OnUpdate from being called, so only the everyFrame case keeps
		// polling and keeps sending an event each frame.
		if (!everyFrame)
		{
			Finish();
		}
	}
	
	/// <summary>
	/// Sends logged while the local user is authenticated, otherwise notLogged.
	/// </summary>
	void CheckStatus()
	{
		
		if (Social.localUser.authenticated)
		{
			Fsm.Event(logged);
			return;
		}
		
		Fsm.Event(notLogged);

	}

	public override void OnUpdate ()
	{
		CheckStatus();
	}

}
