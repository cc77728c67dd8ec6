using ChartboostSDK;
using Heyzap;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

public class AdvertisingTests : Scene
{
	[Fact]
	public void ChartboostCachesThenShowsMoreApps()
	{
		Enter(new ChartboostCacheMoreApps());
		Enter(new ChartboostMoreApps());

		Assert.Contains(CBLocation.Default, Chartboost.cachedMoreApps);
		Assert.Contains("[Chartboost] more apps shown for Default", output.ToString());
	}

	[Fact]
	public void HZStartStartsHeyzapWithTheId()
	{
		Enter(new HZStart { id = new FsmString { Value = "publisher-1" } });

		Assert.Equal("publisher-1", HeyzapAds.publisherId);
	}

	[Fact]
	public void HZCacheInterstitialFetchesOneThatHZShowInterstitialShows()
	{
		// The flag is cleared so that only the fetch can make the interstitial available.
		HZInterstitialAd.available = false;

		Enter(new HZCacheInterstitial());
		Enter(new HZShowInterstitial());

		// The expected text requires the fetch, then the caching action's own line, then the show,
		// so the interstitial shown is the one fetched.
		Assert.Contains("[Heyzap] interstitial fetched\n@@@@@@ Heyzap Cached\n[Heyzap] interstitial shows", output.ToString());
	}

	[Fact]
	public void HZHasInterstitialSendsWhetherOneIsAvailableOnEntryAndEachFrame()
	{
		HZInterstitialAd.available = false;
		// With everyFrame set, entry sees no ad and sends noAdtoShow; the flag is then flipped so
		// the next frame sends haveAdtoShow. The action stays unfinished because it repeats each
		// frame.
		var action = Enter(new HZHasInterstitial { haveAdtoShow = new FsmEvent("haveAdtoShow"), noAdtoShow = new FsmEvent("noAdtoShow"), everyFrame = true });
		HZInterstitialAd.available = true;

		fsm.Frame();

		Assert.Equal(new[] { "noAdtoShow", "haveAdtoShow" }, fsm.Events);
		Assert.False(action.Finished);
	}

	[Fact]
	public void HZShowBannerShowsItAtTheBottomAndHZHideBannerHidesIt()
	{
		Enter(new HZShowBanner());
		Assert.Equal("bottom", HZBannerAd.position);

		Enter(new HZHideBanner());
		Assert.Null(HZBannerAd.position);
	}

	[Fact]
	public void HZCacheRewardFetchesARewardedAd()
	{
		HZIncentivizedAd.available = false;

		Enter(new HZCacheReward());

		Assert.True(HZIncentivizedAd.IsAvailable());
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void HZLoadRewardFetchesOnlyWhenNoneIsReady(bool ready, bool fetched)
	{
		// With no ad ready a fetch is expected; with one ready, none. Either way an ad is
		// available afterwards.
		HZIncentivizedAd.available = ready;

		Enter(new HZLoadReward());

		Assert.Equal(fetched, output.ToString().Contains("[Heyzap] rewarded ad fetched"));
		Assert.True(HZIncentivizedAd.IsAvailable());
	}

	[Theory]
	[InlineData(true, "[Heyzap] rewarded ad shows")]
	[InlineData(false, "@@@@@@ Heyzap No Reward to Show")]
	public void HZShowRewardShowsAReadyAdOrLogsThatThereIsNone(bool ready, string line)
	{
		HZIncentivizedAd.available = ready;

		Enter(new HZShowReward());

		Assert.Contains(line, output.ToString());
		Assert.False(HZIncentivizedAd.IsAvailable());
	}
}

public class MobileCoreTests : Scene
{
	/// <summary>
	/// AddComponent runs Awake and Start here, so Start's output is already in output when each
	/// test body runs.
	/// </summary>
	public MobileCoreTests() => go.AddComponent<mCore>();

	[Fact]
	public void StartLoadsBothUnitsAndPlacesTheSticker()
	{
		// Both units report ready, from the events that LoadAdUnit sends, before the sticker is
		// placed.
		Assert.Equal("INTERSTITIAL event: AD_UNIT_READY\nSTICKEEZ event: AD_UNIT_READY\n[MobileCore] sticker position 12\n", output.ToString());
	}

	[Fact]
	public void ShowAdShowsTheInterstitialAndEscapeClosesIt()
	{
		// Releasing Escape and running Update before EndFrame imitates one frame in which the back
		// key comes up.
		go.SendMessage("mCoreShowAd");
		Input.ReleaseKey(KeyCode.Escape);
		go.SendMessage("Update");
		Input.EndFrame();

		Assert.Contains("[MobileCore] ad_unit_interstitial shows for AD_UNIT_SHOW", output.ToString());
		Assert.Contains("[MobileCore] ad_unit_interstitial closed", output.ToString());
	}

	[Fact]
	public void AStickerHiddenIsLoadedAgainAndShowsOnceMore()
	{
		go.SendMessage("mCoreShowSticker");
		go.SendMessage("mCoreHideSticker");
		go.SendMessage("mCoreShowSticker");

		Assert.Contains("STICKEEZ event: AD_UNIT_DISMISSED", output.ToString());
		// Splitting on the text gives one more piece than there are matches, so this expects
		// exactly two sticker shows.
		Assert.Equal(2, output.ToString().Split("[MobileCore] ad_unit_stickeez shows").Length - 1);
	}

	[Fact]
	public void AShowWithNothingLoadedIsConfirmedNotReady()
	{
		// The first show uses up the loaded interstitial, since Show removes it from the loaded
		// units. The second finds nothing loaded and gets the INTERSTITIAL_NOT_READY confirmation.
		go.SendMessage("mCoreShowAd");
		go.SendMessage("mCoreShowAd");

		Assert.Contains("OnConfirmation, CallbackEvent.INTERSTITIAL_NOT_READY", output.ToString());
	}
}
