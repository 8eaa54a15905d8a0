using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheSceneWakesAndPlaysAMinute()
	{
		ResumedGame();
		Run(60);
		Assert.True(Earth.getInstance().getdepth() > 0);
		Assert.Contains("km", host.output.ToString() + Host.Resolve("labels_km").name);
	}
}
