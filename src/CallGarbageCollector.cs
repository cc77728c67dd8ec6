using HutongGames.PlayMaker;

[ActionCategory("DaldenexFramework")]
[Tooltip("Set App Framerate")]
public class CallGarbageCollector : FsmStateAction
{
	public CallGarbageCollector ()
	{}
	
	public override void Reset(){	}
	
	/// <summary>
	/// Runs a garbage collection, then finishes.
	/// </summary>
	public override void OnEnter()
	{		
		System.GC.Collect();
		Finish();
	}
}
