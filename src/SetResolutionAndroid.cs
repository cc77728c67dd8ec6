/*
 * PlayMaker action that re-applies the current screen size, optionally halved, with the chosen
 * fullscreen flag, then finishes; it does no platform check.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set Resolution Android")]
public class SetResolutionAndroid : FsmStateAction
{
	
	public bool downScale;
	public bool fullscreen;
	
	
	public SetResolutionAndroid(){}
	
	public override void Reset(){
		fullscreen = false;
		downScale = false;
	}
	
	public override void OnEnter()
	{	
		//get current if downScale is false
		int cWidth = Screen.width;
		int cHeight = Screen.height;
		
		//downscale calcule
		if (downScale)
		{
			// Integer division truncates odd sizes: a 1081x1921 screen becomes 540x960.
			cWidth = cWidth/2;
			cHeight = cHeight/2;
		}
		
		Screen.SetResolution(cWidth,cHeight, fullscreen);
		Finish();
	}
}
