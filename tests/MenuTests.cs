/*
 * Opens the menu over empty and over existing progress, checking which saved values it seeds or
 * keeps, then taps each menu button.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstVisitSeedsProgressAndEachButtonActsOnce()
	{
		Open("MenuPage");
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(100, PlayerPrefs.GetFloat(GameEnums.playerHealth));

		Tap("MGames");
		Assert.Equal(1, Count("OpenURL market://"));
		Tap("PlayBtn");
		// Each button leaves the menu, so the menu is reopened before the next tap and Loaded
		// alternates between the menu and each target.
		Open("MenuPage");
		Tap("SettingsBtn");
		Open("MenuPage");
		Tap("store");
		Assert.Equal(new[] { "MenuPage", "UpgradePage", "MenuPage", "SettingPage", "MenuPage", "Store" }, Loaded);
	}

	[Fact]
	public void LaterVisitKeepsProgressAndRestoresHealth()
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 5);
		PlayerPrefs.SetInt(GameEnums.unlockdGuns, 3);
		// A health of 20 is put back to 100 on opening, while the missions and guns stay as saved.
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);

		Open("MenuPage");

		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(100, PlayerPrefs.GetFloat(GameEnums.playerHealth));
	}
}
