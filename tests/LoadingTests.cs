/*
 * Checks that the loading scene switches to Loading.levelName two seconds after it starts, not
 * before.
 */
using Xunit;

public class LoadingTests : Play
{
	[Fact]
	public void LoadsTheNamedLevelTwoSecondsAfterItStarts()
	{
		Loading.levelName = "level5";
		Scenes.Start("Loading");

		Run(1.9f);
		Assert.Equal("Loading", Scene);
		Run(0.2f);
		Assert.Equal("level5", Scene);
	}
}
