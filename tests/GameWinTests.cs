/*
 * Opens GameWin with preset Status values. It checks the labels shown, the share call, which
 * scenes Next and Retry load, and how TotalUnlockedMissions changes after a win.
 */
using UnityEngine;
using Xunit;

public class GameWinTests : Play
{
	[Fact]
	public void AfterLevel2ShowsTheScoresSharesNextPlaysLevel3AndRetryLevel2()
	{
		Status.currentlevel = 2;
		Status.zombieCount = 7;
		Status.levelScore = 300;
		Status.totalScore = 900;
		Status.pointsScore = 50;
		Open("GameWin");
		Assert.Equal(new[] { "7", "300", "900", "50" }, PlayerLoop.labels);
		Tap("FaceBook");
		Assert.Equal(1, Count("MainActivity.shareNew()"));
		Tap("NextLevelBtn");

		Status.currentlevel = 2;
		Open("GameWin");
		Tap("RetryBtn");

		Assert.Equal(new[] { "GameWin", "Loading", "level3", "GameWin", "level2" }, Loaded);
	}

	/// <summary>
	/// Winning level 2 or 8 with one mission unlocked raises the count to 3 or 9. Winning level 1
	/// with five unlocked keeps five.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 3)]
	[InlineData(8, 1, 9)]
	[InlineData(1, 5, 5)]
	public void ReachingLevel3_6Or9RaisesTheUnlockedMissionsWhichNeverFall(int won, int missions, int missionsAfter)
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, missions);
		Status.currentlevel = won;

		Open("GameWin");

		Assert.Equal(missionsAfter, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
	}
}
