/*
 * PlayMaker action that reports the score saved in PlayerPrefs under "score" to boardID and then
 * opens the leaderboard UI, authenticating first if the local user is not signed in.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using System;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class OpenLeaderboardGP : FsmStateAction
{
	[RequiredField]
	public FsmString boardID;

	public OpenLeaderboardGP ( ) { }

	public override void OnEnter()
	{

		if(Social.localUser.authenticated)
		{
			// GetInt returns 0 when the key was never saved, so a score of 0 is reported in that
			// case.
			Int32 mScore = PlayerPrefs.GetInt("score");
			
			
			Social.ReportScore(mScore, boardID.Value, (bool success) => {
				Debug.Log("## GPLAY REPORTED SCORE: " + success);
				Social.ShowLeaderboardUI();
			});
			
		} else {
			Social.localUser.Authenticate((bool success) => {
				Debug.Log("### GPLAY LOGGED: " + success);
			
				
				Int32 mScore = PlayerPrefs.GetInt("score");
				
				
				Social.ReportScore(mScore, boardID.Value, (bool reported) => {
					Debug.Log("## GPLAY REPORTED SCORE: " + reported);
					Social.ShowLeaderboardUI();
				});
			});
		}
		
		
		Finish();
	}

	public override void Reset() 
	{
		boardID = null;
	}

}
