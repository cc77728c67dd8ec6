// Stand-in for the Everyplay video SDK: recording is a flag; the view and the sharing modal open and the
// stand-in player closes them at once, raising WasClosed.
using System;
using System.Collections.Generic;

public static class Everyplay
{
	public static event Action RecordingStarted;
	public static event Action RecordingStopped;
	public static event Action WasClosed;

	public static bool recording;
	public static readonly Dictionary<string, object> metadata = new Dictionary<string, object>();

	public static bool IsRecording() => recording;

	public static void StartRecording()
	{
		recording = true;
		Console.WriteLine("[Everyplay] recording started");
		RecordingStarted?.Invoke();
	}

	public static void StopRecording()
	{
		recording = false;
		Console.WriteLine("[Everyplay] recording stopped");
		RecordingStopped?.Invoke();
	}

	public static void PlayLastRecording() => Console.WriteLine("[Everyplay] playing the last recording");

	public static void SetMetadata(string key, object value)
	{
		metadata[key] = value;
		Console.WriteLine("[Everyplay] metadata " + key + " = " + value);
	}

	public static void Show() => OpenAndClose("view");

	public static void ShowSharingModal() => OpenAndClose("sharing modal");

	static void OpenAndClose(string what)
	{
		Console.WriteLine("[Everyplay] " + what + " opened, then closed by the player");
		WasClosed?.Invoke();
	}
}
