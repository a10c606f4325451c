/*
 * Taps missions, page arrows and navigation buttons on the mission select page and checks which
 * level loads and when locks show.
 */
using UnityEngine;
using Xunit;

public class MissionSelectTests : Play
{
	[Fact]
	public void FirstMissionLeadsThroughLoadingToLevel1()
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);
		Open("MissionSelectPage");

		Tap("M1");

		Assert.Equal(new[] { "MissionSelectPage", "Loading", "level1" }, Loaded);
		// Picking a mission also stores its number in Status.currentlevel.
		Assert.Equal(1, Status.currentlevel);
	}

	[Fact]
	public void EachPageShowsItsOwnMissionBehindALockThatFollowsTheUnlocks()
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 2);
		Open("MissionSelectPage");
		Assert.Null(Find("Lock2"));

		// With two missions unlocked, Lock2 is absent on the first two pages and appears on the
		// third, whose mission M3 is locked, so tapping it stays on this page.
		Tap("ScrollNextBtn");
		Assert.Null(Find("Lock2"));
		Tap("ScrollNextBtn");
		Assert.NotNull(Find("Lock2"));
		Tap("M3");
		Assert.Equal("MissionSelectPage", Scene);

		Tap("ScrollPrewBtn");
		Tap("M2");
		Assert.Equal(new[] { "MissionSelectPage", "Loading", "level2" }, Loaded);
		Assert.Equal(2, Status.currentlevel);
	}

	[Fact]
	public void BackLeadsToWeaponSelectAndHomeToTheMenu()
	{
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		Open("MissionSelectPage");
		Tap("BackBtn");
		Open("MissionSelectPage");
		Tap("HomeBtn");

		Assert.Equal(new[] { "MissionSelectPage", "UpgradePage", "MissionSelectPage", "MenuPage" }, Loaded);
	}
}
