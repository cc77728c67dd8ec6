using HutongGames.PlayMaker;
using UnityEngine;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class LogInGP : FsmStateAction
{
	public LogInGP() {}

	public override void Reset() {	}

	/// <summary>
	/// Signs in and logs the result; Finish does not wait for the callback.
	/// </summary>
	public override void OnEnter()
	{
		Social.localUser.Authenticate((bool success) => {
			Debug.Log("### GPLAY LOGGED: " + success);
		});
		
		Finish();
	}

}
