/*
 * PlayMaker action that opens the Everyplay screen on entry and finishes at once, whether or not a
 * recording is running.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[Tooltip("EveryPlay")]
[ActionCategory("EveryPlay")]
public class EveryplayOpenVideos : FsmStateAction
{
	
	public EveryplayOpenVideos(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{	
		if ( Everyplay.IsRecording() )
        	Everyplay.Show();
		else
        	Everyplay.Show();

		Finish();
	}
}
