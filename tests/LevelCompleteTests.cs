/*
 * Opens the level-complete page over saved progress and checks what it writes back and where its
 * buttons lead. Opening raises the level and the unlocked missions, adds guns only at certain
 * mission counts, labels points, bonus and headshots in that order, and shows an ad only once the
 * timer reaches 60.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests : Play
{
	[Fact]
	public void AfterLevel3UnlocksShowsTheScoresOpensMoreGamesAndRetryReplaysIt()
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 3);
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		Status.currentlevel = 3;
		Status.pointsScore = 120;
		Status.bonus = 30;
		Status.headShotsScore = 4;

		// Opening moves level 3 to 4 and raises the missions from 3 to 4, which also unlocks a
		// second gun.
		Open("LevelCompletePage");
		Assert.Equal(4, Status.currentlevel);
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(new[] { "120", "30", "4" }, PlayerLoop.labels);
		Tap("MoreGameBtn");
		Assert.Equal(1, Count("OpenURL market://"));

		// Retry loads level3 through Loading even though currentlevel now reads 4.
		Tap("RetryBtn");
		Assert.Equal(new[] { "LevelCompletePage", "Loading", "level3" }, Loaded);
	}

	/// <summary>
	/// Each row holds the level played, the saved missions and guns, then the expected missions and
	/// guns; the row with 2 and 8 keeps 8 because missions never drop.
	/// </summary>
	[Theory]
	[InlineData(2, 8, 3, 8, 3)]
	[InlineData(3, 3, 4, 4, 4)]
	[InlineData(4, 4, 1, 5, 1)]
	[InlineData(6, 6, 2, 7, 3)]
	[InlineData(8, 8, 3, 9, 4)]
	[InlineData(10, 10, 4, 11, 5)]
	public void MissionsOnlyRiseAndGunsUnlockOnlyOnReaching4_7_9Or11(int played, int missions, int guns, int missionsAfter, int gunsAfter)
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, missions);
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, guns);
		Status.currentlevel = played;

		Open("LevelCompletePage");

		Assert.Equal(missionsAfter, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(gunsAfter, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
	}

	[Fact]
	public void NextLeadsThroughLoadingToWeaponSelect()
	{
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		Open("LevelCompletePage");

		Tap("NextLevelBtn");

		Assert.Equal(new[] { "LevelCompletePage", "Loading", "UpgradePage" }, Loaded);
	}

	[Fact]
	public void AdShowsAndTheTimerRestartsOnlyOnceItHasReached60Seconds()
	{
		TestTimer.time1 = 59;
		Open("LevelCompletePage");
		Assert.Equal(0, Count("Appodeal.show"));
		// Below 60 the timer is not restarted, so 59 plus the three seconds spent opening goes
		// past 60.
		Assert.True(TestTimer.time1 > 60);

		TestTimer.time1 = 60;
		Open("LevelCompletePage");
		Assert.Equal(1, Count("Appodeal.show"));
		Assert.True(TestTimer.time1 < 3);
	}
}
