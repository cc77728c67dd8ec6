using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

public class DaldenexFrameworkTests : Scene
{
	[Fact]
	public void SetAppFramerateSetsTheTargetFrameRate()
	{
		var action = Enter(new SetAppFramerate { appFPS = new FsmInt { Value = 30 } });

		Assert.Equal(30, Application.targetFrameRate);
		Assert.True(action.Finished);
	}
}
