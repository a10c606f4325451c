/*
 * Scrolls the gun selection page and checks which gun is stored as active, where the gun row sits,
 * when locks and the unlock message show and when Next is allowed.
 */
using UnityEngine;
using Xunit;

public class UpgradeTests : Play
{
	[Fact]
	public void FirstGunIsSelectedAndNextLeadsToMissionSelect()
	{
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		PlayerPrefs.SetInt(GameEnums.currentGunActive, 3);
		Open("UpgradePage");
		// Opening resets the saved active gun from 3 to the first gun, 0.
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.currentGunActive));

		Tap("NextBtn");
		Assert.Equal("MissionSelectPage", Scene);
	}

	[Fact]
	public void LockedGunShowsItsLockAndMessageAndRefusesNext()
	{
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
		Open("UpgradePage");

		Tap("ScrollNextBtn");
		Assert.NotNull(Find("Lock2"));
		Assert.True(Find("UnlockMessage").guiTexture.enabled);
		// While a locked gun shows, Next is dimmed to 0.2 alpha and the active gun stays 0.
		Assert.Equal(0.2f, Find("NextBtn").guiTexture.color.a);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.currentGunActive));

		Tap("NextBtn");
		Assert.Equal("UpgradePage", Scene);
	}

	[Fact]
	public void ScrollingSelectsUnlockedGunsAndHidesTheButtonsAtTheEnds()
	{
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
		Open("UpgradePage");
		Assert.Null(Find("ScrollPrewBtn"));

		Tap("ScrollNextBtn");
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.currentGunActive));
		Assert.Null(Find("Lock2"));
		// One step to the right moves the Guns row to x of -20.
		Assert.Equal(-20, Find("Guns").transform.position.x);

		Tap("ScrollNextBtn");
		Tap("ScrollNextBtn");
		Tap("ScrollNextBtn");
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.currentGunActive));
		// At gun 4, the last of five, the next arrow is removed.
		Assert.Null(Find("ScrollNextBtn"));

		for (int gun = 4; gun > 0; gun--)
			Tap("ScrollPrewBtn");
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.currentGunActive));
		Assert.Equal(0, Find("Guns").transform.position.x);
		Assert.Null(Find("ScrollPrewBtn"));
	}
}
