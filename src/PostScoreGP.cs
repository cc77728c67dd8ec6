/*
 * Minimal leaderboard submission: one Social.ReportScore call with FSM-supplied values and no
 * sign-in step, unlike OpenLeaderboardGP.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class PostScoreGP : FsmStateAction
{
	[RequiredField]
	public FsmString boardID;
	
	[RequiredField]
	public FsmInt score;

	public PostScoreGP ( ) { }

	/// <summary>
	/// Reports score to boardID and logs the result.
	/// </summary>
	public override void OnEnter()
	{
		Social.ReportScore(score.Value, boardID.Value, (bool success) => {
			Debug.Log("## GPLAY REPORTED SCORE: " + success);
		});
		
		// Finish runs before the report callback, so the FSM can move on before the outcome is
		// known.
		Finish();
	}

	public override void Reset() 
	{
		boardID = null;
		score = null;
	}

}
