using HutongGames.PlayMaker;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class CallGarbageCollector : FsmStateAction
{
	public CallGarbageCollector ()
	{}
	
	public override void Reset(){	}
	
	/// <summary>
	/// Finishes immediately; entering this state has no other effect.
	/// </summary>
	public override void OnEnter()
	{		
		Finish();
	}
}
