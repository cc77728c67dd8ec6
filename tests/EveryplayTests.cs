/*
 * Checks the Everyplay actions and MyEveryplayHelperClass by entering each action into the shared
 * Fsm, then reading Everyplay's static state or the console lines Scene captures in output. The
 * helper tests depend on call order: the component is added before any recording event, and
 * OnDestroy is sent before the later checks.
 */
using HutongGames.PlayMaker;
using Xunit;

public class EveryplayTests : Scene
{
	[Fact]
	public void StartThenStopRecording()
	{
		Enter(new EveryplayStartRecording());
		Assert.True(Everyplay.IsRecording());

		Enter(new EveryplayStopRecording());
		Assert.False(Everyplay.IsRecording());
	}

	[Fact]
	public void PlayLastRecordingPlaysIt()
	{
		Enter(new EveryplayPlayLastRecording());

		Assert.Contains("[Everyplay] playing the last recording", output.ToString());
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void OpenVideosOpensTheViewRecordingOrNot(bool recording)
	{
		// Whichever value the static flag holds, the view must still open.
		Everyplay.recording = recording;

		Enter(new EveryplayOpenVideos());

		Assert.Contains("[Everyplay] view opened", output.ToString());
	}

	[Fact]
	public void ShowSharingModalOpensIt()
	{
		Enter(new EveryplayShowSharingModal());

		Assert.Contains("[Everyplay] sharing modal opened", output.ToString());
	}

	[Fact]
	public void SetMetaDataSetsTheKey()
	{
		Enter(new EveryplaySetMetaData { key = "level", intVariable = new FsmInt { Value = 3 } });

		Assert.Equal(3, Everyplay.metadata["level"]);
	}

	[Fact]
	public void HelperResumesRecordingOnceWhenTheModalCloses()
	{
		var wasRecording = FsmVariables.GlobalVariables.GetFsmBool("WAS_RECORDING");
		wasRecording.Value = true;
		go.AddComponent<MyEveryplayHelperClass>();

		Enter(new EveryplayStopRecording());
		Enter(new EveryplayShowSharingModal());
		Enter(new EveryplayShowSharingModal());
		go.SendMessage("OnDestroy");

		Assert.Contains("Recording ended", output.ToString());
		// Splitting on the message counts its occurrences: one occurrence gives two pieces, so 2 -
		// 1 = 1, while a second resume would give 3 - 1 = 2 and fail.
		Assert.Equal(1, output.ToString().Split("Recording was started\nResuming Video Recording").Length - 1);
		Assert.True(Everyplay.IsRecording());
		Assert.False(wasRecording.Value);
	}

	[Fact]
	public void HelperIsNotCalledAfterOnDestroy()
	{
		go.AddComponent<MyEveryplayHelperClass>();
		go.SendMessage("OnDestroy");

		// After OnDestroy, starting a recording must no longer reach the helper's callback.
		Everyplay.StartRecording();

		Assert.DoesNotContain("Recording was started", output.ToString());
	}
}
