/*
 * PlayMaker action that shows the Social achievements UI, signing the local user in first when
 * needed.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class OpenAchievementsGP : FsmStateAction
{
	public OpenAchievementsGP ( ) { }

	public override void OnEnter()
	{
		if(Social.localUser.authenticated)
		{
			Social.ShowAchievementsUI(); 
		} else {
			// The UI is shown inside the callback even when success is false.
			Social.localUser.Authenticate((bool success) => {
				Debug.Log("### GPLAY LOGGED: " + success);
				Social.ShowAchievementsUI(); 
			});
		}

		Finish();
	}

	public override void Reset() { }

}
