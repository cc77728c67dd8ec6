using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;

// This class provides functionality related to the server settings database.
public class WebServiceScriptControl : MonoBehaviour
{
	// Public method that is called once the game scene begins. This method will query the database for the different
	// server settings.
	public void InitWebService()
	{
		// Runs as a coroutine so waiting for the server never blocks the frame.
		StartCoroutine(GetSetupOptions());
	}
	
	// Coroutine that queries the database for the different server settings.
	private IEnumerator GetSetupOptions()
	{
		// Declare variables
		string url = "http://games.example/templekid/android/setup1.php";
		HTTP.Request request = new HTTP.Request("GET",url);
		request.Send();
		
		// Wait until we have received a response from the database.
		while(!request.isDone) {
			// Polls once per frame until the request finishes; there is no timeout, so a request
			// that never completes leaves the loop running.
			yield return new WaitForEndOfFrame();
		}
		
		// Handle no response exception.
		if(request.exception != null) {
			// On a transport failure the event is still broadcast so listening FSMs proceed with
			// whatever global values they already hold.
			Debug.LogError("HTTP ERROR: "+request.exception);
			PlayMakerFSM.BroadcastEvent("WEBSERVICE_LOADED");
		}
		else {
			// Check to see if result is state 200
			HTTP.Response response = request.response;
			if(Debug.isDebugBuild) {
				Debug.Log("STATUS: "+response.status);
			}
			// Any status other than 200 skips parsing and keeps the existing globals, but still
			// broadcasts below.
			if(response.status == 200)
			{
				try {
					// Declare string array to parse the database result.
					string[] temp = response.Text.Split("*"[0]);
				
					// Cast the results.
					int splash_ad = int.Parse(temp[0]);
					// The reply must hold at least nine '*'-separated fields in this fixed order, for
					// example "1*0*1*0*30*5.5*2*1*0"; fewer fields or a non-numeric field throws before
					// any global is assigned, and the error is logged and broadcast below.
					int game_over_ad = int.Parse(temp[1]);
					int more_games = int.Parse(temp[2]);
					int alt_ads = int.Parse(temp[3]);
					// The server writes a decimal point whatever the device's locale.
					float ad_timer = float.Parse(temp[4], CultureInfo.InvariantCulture);
					float pillar_speed = float.Parse(temp[5], CultureInfo.InvariantCulture);
					float pillar_spawn = float.Parse(temp[6], CultureInfo.InvariantCulture);
					int show_banner = int.Parse(temp[7]);
					int start_gp = int.Parse(temp[8]);
				
					// Assign results to global PlayMaker values.
					FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value = splash_ad;
					FsmVariables.GlobalVariables.GetFsmInt("GAME_OVER_AD").Value = game_over_ad;
					FsmVariables.GlobalVariables.GetFsmInt("MORE_GAMES").Value = more_games;
					FsmVariables.GlobalVariables.GetFsmInt("ALT_ADS").Value = alt_ads;
					FsmVariables.GlobalVariables.GetFsmFloat("AD_TIMER").Value = ad_timer;
					FsmVariables.GlobalVariables.GetFsmFloat("PILLAR_SPEED").Value = pillar_speed;
					FsmVariables.GlobalVariables.GetFsmFloat("PILLAR_SPAWN").Value = pillar_spawn;
					FsmVariables.GlobalVariables.GetFsmInt("SHOW_BANNER").Value = show_banner;
					FsmVariables.GlobalVariables.GetFsmInt("START_GP").Value = start_gp;
				
					// Perform debug logs to see the value assignment.
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ ENABLE_SPLASH_AD: " + FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ GAME_OVER_AD: " + FsmVariables.GlobalVariables.GetFsmInt("GAME_OVER_AD").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ MORE_GAMES: " + FsmVariables.GlobalVariables.GetFsmInt("MORE_GAMES").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ ALT_ADS: " + FsmVariables.GlobalVariables.GetFsmInt("ALT_ADS").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ AD_TIMER: " + FsmVariables.GlobalVariables.GetFsmFloat("AD_TIMER").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ PILLAR_SPEED: " + FsmVariables.GlobalVariables.GetFsmFloat("PILLAR_SPEED").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ PILLAR_SPAWN: " + FsmVariables.GlobalVariables.GetFsmFloat("PILLAR_SPAWN").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ SHOW_BANNER: " + FsmVariables.GlobalVariables.GetFsmInt("SHOW_BANNER").Value);
					}
					if(Debug.isDebugBuild) {
						Debug.Log("@@@ START_GP: " + FsmVariables.GlobalVariables.GetFsmInt("START_GP").Value);
					}
				}
				catch(Exception e) {
					Debug.LogError("PARSE ERROR: "+e.Message);
				}
				
			}
			
			PlayMakerFSM.BroadcastEvent("WEBSERVICE_LOADED");
		}
	}	
}
