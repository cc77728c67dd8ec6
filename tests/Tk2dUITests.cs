/*
 * Checks that each tk2d UI item action and the scrollbar action react to their component only
 * while the action's state is active. They send one event and, for some variants, store the item's
 * GameObject or the scroll percent. Trigger is the shared path: it builds the action by
 * reflection, enters it, and fires the host message once before fsm.Exit and once after. It then
 * requires exactly one sent event.
 */
using System;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using Xunit;

public class Tk2dUITests : Scene
{
	// Presses, releases, hovers over or leaves the item while the action's state is active, then after exit.
	Tk2dUIItemGetAction Trigger(Type type, string host)
	{
		go.AddComponent<tk2dUIItem>();
		var action = (Tk2dUIItemGetAction)Activator.CreateInstance(type);
		action.sendEvent = new FsmEvent("triggered");
		if (action is Tk2dUIItemGetActionsUIItem withItem)
			withItem.uiItem = new FsmGameObject();
		Enter(action);
		go.SendMessage(host);
		fsm.Exit();
		go.SendMessage(host);
		Assert.Equal(new[] { "triggered" }, fsm.Events);
		return action;
	}

	[Theory]
	[InlineData(typeof(Tk2dUIItemGetDown), "Press")]
	[InlineData(typeof(Tk2dUIItemGetUp), "Release")]
	[InlineData(typeof(Tk2dUIItemGetRelease), "Release")]
	[InlineData(typeof(Tk2dUIItemGetHoverOver), "HoverOver")]
	[InlineData(typeof(Tk2dUIItemGetHoverOut), "HoverOut")]
	public void ItemEventSendsTheEventOnlyWhileActive(Type type, string host)
	{
		Trigger(type, host);
	}

	[Theory]
	[InlineData(typeof(Tk2dUIItemGetDownUIItem), "Press")]
	[InlineData(typeof(Tk2dUIItemGetUpUIItem), "Release")]
	[InlineData(typeof(Tk2dUIItemGetReleaseUIItem), "Release")]
	[InlineData(typeof(Tk2dUIItemGetHoverOverUIItem), "HoverOver")]
	[InlineData(typeof(Tk2dUIItemGetHoverOutUIItem), "HoverOut")]
	public void ItemEventAlsoStoresTheItemsGameObject(Type type, string host)
	{
		var action = (Tk2dUIItemGetActionsUIItem)Trigger(type, host);

		Assert.Same(go, action.uiItem.Value);
	}

	[Fact]
	public void ScrollStoresThePercentAndSendsTheEventOnlyWhileActive()
	{
		var scrollbar = go.AddComponent<tk2dUIScrollbar>();
		var action = Enter(new Tk2dUIScrollbarGetScroll { sendEvent = new FsmEvent("scrolled"), scrollPercent = new FsmFloat() });

		scrollbar.Value = 0.25f;
		fsm.Exit();
		// This value is set after Exit, so 0.5 must neither overwrite the stored 0.25 nor send a
		// second event.
		scrollbar.Value = 0.5f;

		Assert.Equal(0.25f, action.scrollPercent.Value);
		Assert.Equal(new[] { "scrolled" }, fsm.Events);
	}
}
