// Stand-in for the MobileCore Android plugin (UnityAndroid): no ads are served. Units load with their
// triggers; the plugin talks to Unity as SendMessage("OnRawEvent", raw), and ProcessRawEvent hands each
// raw event to the ad-unit listener or to the GameObject's MobilecoreCallbackListener.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityAndroid
{
	public interface MobilecoreOnAdUnitEventListener
	{
		void OnAdUnitEvent(string adUnit, string eventType, string[] triggers);
	}

	public interface MobilecoreCallbackListener
	{
		void OnConfirmation(string responseString);
	}

	public class MobilecoreAndroid
	{
		const string Interstitial = "ad_unit_interstitial";
		const string Stickeez = "ad_unit_stickeez";

		readonly GameObject gameObject;
		readonly Dictionary<string, string[]> loaded = new Dictionary<string, string[]>();
		readonly HashSet<string> showing = new HashSet<string>();
		MobilecoreOnAdUnitEventListener adUnitListener;

		public MobilecoreAndroid(string devHash, int logLevel, GameObject gameObject, string[] adUnits)
		{
			this.gameObject = gameObject;
		}

		public void SetAdUnitEventListener(MobilecoreOnAdUnitEventListener listener) => adUnitListener = listener;

		public void LoadAdUnit(string adUnit, string[] triggers)
		{
			loaded[adUnit] = triggers;
			Send("AD_UNIT|" + adUnit + "|AD_UNIT_READY|" + string.Join(",", triggers));
		}

		public void SetStickeezPosition(int position) => Console.WriteLine("[MobileCore] sticker position " + position);

		public void ShowInterstitial(string trigger)
		{
			if (!Show(Interstitial, trigger))
				Send("CONFIRMATION|INTERSTITIAL_NOT_READY");
		}

		public void ShowStickee(string trigger) => Show(Stickeez, trigger);

		public void HideStickee() => Dismiss(Stickeez);

		// Back while the interstitial shows closes it.
		public bool OnBackPressed() => Dismiss(Interstitial);

		public void ProcessRawEvent(string rawEvent)
		{
			var parts = rawEvent.Split('|');
			if (parts[0] == "CONFIRMATION")
				gameObject.GetComponent<MobilecoreCallbackListener>()?.OnConfirmation(parts[1]);
			else
				adUnitListener?.OnAdUnitEvent(parts[1], parts[2], parts[3].Split(','));
		}

		bool Show(string adUnit, string trigger)
		{
			if (!loaded.TryGetValue(adUnit, out var triggers) || Array.IndexOf(triggers, trigger) < 0)
				return false;
			loaded.Remove(adUnit);
			showing.Add(adUnit);
			Console.WriteLine("[MobileCore] " + adUnit + " shows for " + trigger);
			Send("AD_UNIT|" + adUnit + "|AD_UNIT_SHOW|" + trigger);
			return true;
		}

		bool Dismiss(string adUnit)
		{
			if (!showing.Remove(adUnit))
				return false;
			Console.WriteLine("[MobileCore] " + adUnit + " closed");
			Send("AD_UNIT|" + adUnit + "|AD_UNIT_DISMISSED|");
			return true;
		}

		void Send(string rawEvent) => gameObject.SendMessage("OnRawEvent", rawEvent);
	}
}
