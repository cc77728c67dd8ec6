using System;
using System.IO;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

// The stand-ins hold static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part as the example does: one GameObject, one Fsm, and the printed lines kept.
/// </summary>
public abstract class Scene
{
	protected readonly GameObject go = new GameObject();
	protected readonly Fsm fsm;
	protected readonly StringWriter output = new StringWriter();

	protected Scene()
	{
		fsm = new Fsm(go);
		Console.SetOut(output);
	}

	protected T Enter<T>(T action) where T : FsmStateAction
	{
		fsm.Enter(action);
		return action;
	}
}
