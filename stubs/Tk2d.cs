// Stand-in for 2D Toolkit's UI components: the host presses, releases, hovers over and leaves a
// tk2dUIItem, which raises its events; setting a tk2dUIScrollbar's Value raises OnScroll.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnDown, OnUp, OnRelease, OnHoverOver, OnHoverOut;
	public event Action<tk2dUIItem> OnDownUIItem, OnUpUIItem, OnReleaseUIItem, OnHoverOverUIItem, OnHoverOutUIItem;

	public void Press()
	{
		OnDown?.Invoke();
		OnDownUIItem?.Invoke(this);
	}

	public void Release()
	{
		OnUp?.Invoke();
		OnUpUIItem?.Invoke(this);
		OnRelease?.Invoke();
		OnReleaseUIItem?.Invoke(this);
	}

	public void HoverOver()
	{
		OnHoverOver?.Invoke();
		OnHoverOverUIItem?.Invoke(this);
	}

	public void HoverOut()
	{
		OnHoverOut?.Invoke();
		OnHoverOutUIItem?.Invoke(this);
	}
}

public class tk2dUIScrollbar : MonoBehaviour
{
	public event Action<tk2dUIScrollbar> OnScroll;

	float value;

	public float Value
	{
		get => value;
		set
		{
			this.value = value;
			OnScroll?.Invoke(this);
		}
	}
}
