/*
 * Checks that retry on the fail page reloads the current level through the loading scene.
 */
using Xunit;

public class LevelFailTests : Play
{
	[Fact]
	public void RetryLeadsThroughLoadingToTheSameLevel()
	{
		Status.currentlevel = 5;
		Open("LevelFailPage");

		Tap("RetryBtn");

		Assert.Equal(new[] { "LevelFailPage", "Loading", "level5" }, Loaded);
	}
}
