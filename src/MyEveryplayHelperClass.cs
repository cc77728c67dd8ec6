/*
 * Logs Everyplay recording events and, when the Everyplay modal closes, restarts recording if the
 * PlayMaker global WAS_RECORDING is true; the handlers are attached in Awake and detached in
 * OnDestroy so a destroyed object receives no further events.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using Ionic.Zlib;

public class MyEveryplayHelperClass : MonoBehaviour {
	
	void Awake() {
		Everyplay.RecordingStarted += RecordingStartedDelegate;
		Everyplay.RecordingStopped += RecordingStoppedDelegate;
		Everyplay.WasClosed += WasClosedDelegate;
	}
	
	void OnDestroy() {
		Everyplay.RecordingStarted -= RecordingStartedDelegate;
		Everyplay.RecordingStopped -= RecordingStoppedDelegate;
		Everyplay.WasClosed -= WasClosedDelegate;
	}
	
	public void RecordingStartedDelegate() {
		Debug.Log("Recording was started");
		
	}
	
	public void RecordingStoppedDelegate() {
		Debug.Log("Recording ended");
	}
	
	public void WasClosedDelegate() {
		Debug.Log("Modal Closed");
		bool wasRecording = FsmVariables.GlobalVariables.GetFsmBool("WAS_RECORDING").Value;
		if(wasRecording) {
			Everyplay.StartRecording();
			// Clearing the flag stops a later close from restarting recording again.
			FsmVariables.GlobalVariables.GetFsmBool("WAS_RECORDING").Value = false;
			Debug.Log("Resuming Video Recording");
		}
	}
	
}
