/*
 * PlayMaker action that writes the display's current resolution width and height to the Unity log
 * on entry and finishes, changing nothing.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class DeviceResolution : FsmStateAction
{
	public DeviceResolution(){}
	
	public override void Reset(){	}
	
	public override void OnEnter()
	{
		Debug.Log(":::::::::::::: DEVICE RESOLUTION WIDTH: " + Screen.currentResolution.width); 
		Debug.Log(":::::::::::::: DEVICE RESOLUTION HEIGHT: " + Screen.currentResolution.height); 
		
		Finish();
	}
	
}
