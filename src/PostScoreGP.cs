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
	/// Finishes without reading boardID or score.
	/// </summary>
	public override void OnEnter()
	{
	
		
		Finish();
	}

	public override void Reset() 
	{
		boardID = null;
		score = null;
	}

}
