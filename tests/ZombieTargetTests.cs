/*
 * Checks that level1 moves to the complete page two seconds after the zombie count reaches 10.
 */
using Xunit;

public class ZombieTargetTests : Play
{
	[Fact]
	public void LevelIsCompleteTwoSecondsAfterTheTargetIsReached()
	{
		Status.zombieCount = 9;
		Open("level1");
		Assert.Equal("level1", Scene);

		Status.zombieCount = 10;
		Run(1.9f);
		Assert.Equal("level1", Scene);
		Run(0.2f);
		Assert.Equal("LevelCompletePage", Scene);
	}
}
