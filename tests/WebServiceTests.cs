/*
 * Runs WebServiceScriptControl's settings request through a local SettingsServer, set as
 * HttpClient's default proxy, then checks the global Fsm variables and the logged lines. Whether
 * the answer parses, has too few fields, has another status or never comes, WEBSERVICE_LOADED must
 * be broadcast exactly once.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

public class WebServiceTests : Scene
{
	// Points the proxy setting at a loopback port and asks the settings server through it.
	void InitWebService(int proxyPort)
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + proxyPort);
		go.AddComponent<WebServiceScriptControl>();
		go.SendMessage("InitWebService");
		Assert.Single(fsm.Events, "WEBSERVICE_LOADED");
	}

	[Fact]
	public void TheSettingsSetTheGlobalsInAnyLocaleAndAreBroadcastOnce()
	{
		var file = Path.GetTempFileName();
		File.WriteAllText(file, "1*0*1*0*30*5.5*2*1*0");
		var culture = CultureInfo.CurrentCulture;
		// German culture writes decimals with a comma, so 5.5 reaches PILLAR_SPEED only if parsing
		// ignores the current culture; the finally restores it for later tests.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");

		try { InitWebService(SettingsServer.Start(0, file)); }
		finally { CultureInfo.CurrentCulture = culture; }

		var globals = FsmVariables.GlobalVariables;
		Assert.Equal(new[] { 1, 0, 1, 0, 1, 0 }, new[] { "SPLASH_AD", "GAME_OVER_AD", "MORE_GAMES", "ALT_ADS", "SHOW_BANNER", "START_GP" }.Select(name => globals.GetFsmInt(name).Value));
		// Against the nine fields, these expectations put fields one to four and eight to nine
		// into the int globals and fields five to seven into the floats.
		Assert.Equal(new[] { 30f, 5.5f, 2f }, new[] { "AD_TIMER", "PILLAR_SPEED", "PILLAR_SPAWN" }.Select(name => globals.GetFsmFloat(name).Value));
	}

	[Fact]
	public void TooFewFieldsLeaveTheGlobalsAndAreBroadcastOnce()
	{
		var file = Path.GetTempFileName();
		File.WriteAllText(file, "1*0*1");
		FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value = 7;

		InitWebService(SettingsServer.Start(0, file));

		Assert.Contains("PARSE ERROR", output.ToString());
		Assert.Equal(7, FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value);
	}

	[Fact]
	public void AnotherStatusLeavesTheGlobalsAndIsBroadcastOnce()
	{
		FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value = 7;

		InitWebService(SettingsServer.Start(0, "missing.txt"));

		Assert.Contains("STATUS: 404", output.ToString());
		Assert.Equal(7, FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value);
	}

	[Fact]
	public void NoAnswerLogsTheErrorAndIsBroadcastOnce()
	{
		// Port 0 picks a free port, and stopping the listener leaves nothing there, so the request
		// cannot connect.
		var closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		var port = ((IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop();

		InitWebService(port);

		Assert.Contains("HTTP ERROR", output.ToString());
	}
}
