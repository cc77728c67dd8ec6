using System;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

public class DaldenexFrameworkTests : Scene
{
	[Fact]
	public void CallGarbageCollectorRunsACollection()
	{
		var collections = GC.CollectionCount(GC.MaxGeneration);

		var action = Enter(new CallGarbageCollector());

		// Any rise in the oldest generation's collection count shows that a full collection ran
		// during the action's entry.
		Assert.True(GC.CollectionCount(GC.MaxGeneration) > collections);
		Assert.True(action.Finished);
	}

	[Fact]
	public void SetAppFramerateSetsTheTargetFrameRate()
	{
		var action = Enter(new SetAppFramerate { appFPS = new FsmInt { Value = 30 } });

		Assert.Equal(30, Application.targetFrameRate);
		Assert.True(action.Finished);
	}

	[Fact]
	public void DeviceResolutionLogsTheDisplaySize()
	{
		// currentResolution is static and may be left changed by other tests, so it is set here to
		// known values.
		Screen.currentResolution = new Resolution { width = 720, height = 1280 };

		Enter(new DeviceResolution());

		Assert.Contains("DEVICE RESOLUTION WIDTH: 720", output.ToString());
		Assert.Contains("DEVICE RESOLUTION HEIGHT: 1280", output.ToString());
	}

	/// <summary>
	/// The sizes are odd so that the halving is visible: 1081 and 1921 halved by integer division
	/// give 540 and 960, while without downScale the size set beforehand stays.
	/// </summary>
	[Theory]
	[InlineData(true, false, 540, 960)]
	[InlineData(false, true, 1081, 1921)]
	public void SetResolutionAndroidHalvesTheSizeOnlyWithDownScale(bool downScale, bool fullscreen, int width, int height)
	{
		// Fullscreen is first set to the opposite of the expected value, so a match shows the
		// action set it.
		Screen.SetResolution(1081, 1921, !fullscreen);

		Enter(new SetResolutionAndroid { downScale = downScale, fullscreen = fullscreen });

		Assert.Equal((width, height, fullscreen), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, "isAndroid")]
	[InlineData(RuntimePlatform.LinuxPlayer, "notAndroid")]
	public void DetectAndroidDeviceSendsThePlatformsEvent(RuntimePlatform platform, string sent)
	{
		Application.platform = platform;

		Enter(new DetectAndroidDevice { isAndroid = new FsmEvent("isAndroid"), notAndroid = new FsmEvent("notAndroid") });

		Assert.Equal(new[] { sent }, fsm.Events);
	}

	[Theory]
	[InlineData(typeof(StartGP))]
	[InlineData(typeof(LogInGP))]
	public void SigningInLogsTheResult(Type type)
	{
		// Signed out first, so the assertion proves the action signed in.
		Social.localUser.authenticated = false;

		Enter((FsmStateAction)Activator.CreateInstance(type));

		Assert.True(Social.localUser.authenticated);
		Assert.Contains("### GPLAY LOGGED: True", output.ToString());
	}

	[Fact]
	public void CheckStatusGPSendsTheSignInStatusOnEntryAndEachFrame()
	{
		Social.localUser.authenticated = false;
		// Signed out at entry, so notLogged is sent; signing in before the frame makes the frame
		// send logged. everyFrame keeps the action unfinished.
		var action = Enter(new CheckStatusGP { logged = new FsmEvent("logged"), notLogged = new FsmEvent("notLogged"), everyFrame = true });
		Social.localUser.authenticated = true;

		fsm.Frame();

		Assert.Equal(new[] { "notLogged", "logged" }, fsm.Events);
		Assert.False(action.Finished);
	}

	[Fact]
	public void OpenAchievementsGPSignsInThenOpensTheUI()
	{
		Social.localUser.authenticated = false;

		Enter(new OpenAchievementsGP());

		// The expected text fixes the order: sign-in, the logged result, then the achievements UI.
		Assert.Contains("[Social] signed in\n### GPLAY LOGGED: True\n[Social] achievements UI opened", output.ToString());
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void OpenLeaderboardGPReportsTheSavedScoreThenOpensTheUI(bool signedIn)
	{
		Social.localUser.authenticated = signedIn;
		PlayerPrefs.SetInt("score", 120);

		Enter(new OpenLeaderboardGP { boardID = new FsmString { Value = "best" } });

		Assert.Equal(120, Social.scores["best"]);
		Assert.Contains("## GPLAY REPORTED SCORE: True\n[Social] leaderboard UI opened", output.ToString());
	}

	[Fact]
	public void PostScoreGPReportsTheScore()
	{
		Social.localUser.authenticated = true;

		Enter(new PostScoreGP { boardID = new FsmString { Value = "daily" }, score = new FsmInt { Value = 7 } });

		Assert.Equal(7, Social.scores["daily"]);
		Assert.Contains("## GPLAY REPORTED SCORE: True", output.ToString());
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void RateGamePromptsUnlessThisVersionIsRated(bool rated, bool prompted)
	{
		UniRate.Instance.ratedThisVersion = rated;

		Enter(new RateGame());

		Assert.Equal(prompted, output.ToString().Contains("[UniRate] rating prompt shown"));
		Assert.True(UniRate.Instance.ratedThisVersion);
	}

	[Theory]
	[InlineData(true, "haveAdtoShow")]
	[InlineData(false, "noAdtoShow")]
	public void RateGameRatedSendsWhetherThisVersionIsRated(bool rated, string sent)
	{
		UniRate.Instance.ratedThisVersion = rated;

		Enter(new RateGameRated { haveAdtoShow = new FsmEvent("haveAdtoShow"), noAdtoShow = new FsmEvent("noAdtoShow") });

		Assert.Equal(new[] { sent }, fsm.Events);
	}
}
