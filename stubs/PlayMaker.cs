// Stand-in for PlayMaker (HutongGames.PlayMaker): the attributes the actions carry, the variables they use,
// and an Fsm that runs one action as PlayMaker does (enter, frames, exit) and keeps the events sent to it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	/// <summary>
	/// These attributes keep none of their arguments, unlike PlayMaker's, which keep the tooltip
	/// text and category for the editor to read.
	/// </summary>
	public class ActionCategoryAttribute : Attribute { public ActionCategoryAttribute(string category) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string text) { } }
	public class RequiredFieldAttribute : Attribute { }
	public class CheckForComponentAttribute : Attribute { public CheckForComponentAttribute(Type type) { } }
	public enum UIHint { Variable }
	public class UIHintAttribute : Attribute { public UIHintAttribute(UIHint hint) { } }

	/// <summary>
	/// Value is a plain field on these variables, where PlayMaker declares a property.
	/// </summary>
	public class FsmInt { public int Value; }
	public class FsmFloat { public float Value; }
	public class FsmString { public string Value; }
	public class FsmBool { public bool Value; }
	public class FsmGameObject { public GameObject Value; }

	// Null stands for the FSM's owner.
	public class FsmOwnerDefault { public GameObject GameObject; }

	public class FsmEvent
	{
		public readonly string Name;
		public FsmEvent(string name) { Name = name; }
	}

	public class FsmVariables
	{
		public static readonly FsmVariables GlobalVariables = new FsmVariables();

		readonly Dictionary<string, object> variables = new Dictionary<string, object>();

		public FsmInt GetFsmInt(string name) => Get<FsmInt>(name);
		public FsmFloat GetFsmFloat(string name) => Get<FsmFloat>(name);
		public FsmBool GetFsmBool(string name) => Get<FsmBool>(name);

		T Get<T>(string name) where T : new()
		{
			if (!(variables.TryGetValue(name, out var variable) && variable is T))
				variables[name] = variable = new T();
			return (T)variable;
		}
	}

	public abstract class FsmStateAction
	{
		public Fsm Fsm { get; set; }
		public bool Finished { get; set; }

		public void Finish() => Finished = true;

		public virtual void Reset() { }
		public virtual void OnEnter() { }
		public virtual void OnUpdate() { }
		public virtual void OnExit() { }
	}

	// One state whose one action is active; events are printed and kept, and cause no transition.
	public class Fsm
	{
		public readonly GameObject Owner;
		public readonly List<string> Events = new List<string>();
		FsmStateAction action;

		public Fsm(GameObject owner)
		{
			Owner = owner;
			PlayMakerFSM.fsms.Add(this);
		}

		public void Enter(FsmStateAction action)
		{
			this.action = action;
			action.Fsm = this;
			action.Finished = false;
			action.OnEnter();
		}

		public void Frame()
		{
			if (action != null && !action.Finished)
				action.OnUpdate();
		}

		public void Exit()
		{
			action?.OnExit();
			action = null;
		}

		public void Event(FsmEvent fsmEvent)
		{
			if (fsmEvent == null)
				return;
			Console.WriteLine("event: " + fsmEvent.Name);
			Events.Add(fsmEvent.Name);
		}

		public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault) => ownerDefault?.GameObject ?? Owner;
	}
}

public static class PlayMakerFSM
{
	internal static readonly List<HutongGames.PlayMaker.Fsm> fsms = new List<HutongGames.PlayMaker.Fsm>();

	public static void BroadcastEvent(string eventName)
	{
		foreach (var fsm in fsms)
			fsm.Event(new HutongGames.PlayMaker.FsmEvent(eventName));
	}
}
