/*
 * PlayMaker action that starts a Social sign-in only when the local user is not yet authenticated,
 * and finishes without waiting for the callback.
 */
using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class StartGP : FsmStateAction
{
	public override void Reset()
	{
	}

	public override void OnEnter()
	{
		if(!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate((bool success) => {
				Debug.Log("### GPLAY LOGGED: " + success);
			});
		}
		
		

		Finish();
	}

}
