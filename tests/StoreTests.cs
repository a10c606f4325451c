/*
 * Drives the store's two buy buttons while GoogleIAB.ownedForTests decides which product ids count
 * as owned, and checks what each purchase result saves and hides.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
	[Fact]
	public void UnpaidNoAdsFailsQueriesTheInventoryAndCanBePressedAgain()
	{
		Open("Store");

		Tap("NoAdsBuyBtn");
		Assert.Equal(1, Count("purchaseFailedEvent"));
		Assert.Equal(1, Count("GoogleIAB.queryInventory("));
		Assert.Equal("", PlayerPrefs.GetString(GameEnums.NoAdsDone));

		Tap("NoAdsBuyBtn");
		// The button stays usable after a failure, so a second tap sends a second purchase
		// request.
		Assert.Equal(2, Count("GoogleIAB.purchaseProduct("));
	}

	[Fact]
	public void OwnedNoAdsIsSavedAndHidesItsButtonNowAndOnLaterVisits()
	{
		GoogleIAB.ownedForTests = productId => productId.EndsWith(".noads");
		Open("Store");

		Tap("NoAdsBuyBtn");
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		Assert.Null(Find("NoAdsBuyBtn"));

		GoogleIAB.ownedForTests = productId => false;
		Open("Store");
		Assert.Null(Find("NoAdsBuyBtn"));
	}

	[Fact]
	public void OwnedUnlockAllUnlocksEveryMissionAndGun()
	{
		GoogleIAB.ownedForTests = productId => productId.EndsWith(".unlockallgunsandlevels");
		Open("Store");

		// With only the unlock-all product owned, tapping the no-ads button still unlocks all 12
		// missions and 5 guns.
		Tap("NoAdsBuyBtn");
		Assert.Equal(12, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.unlockdGuns));

		// Clearing every saved value first shows that the unlock-all button grants them again by
		// its own tap.
		PlayerPrefs.DeleteAll();
		Tap("GunsAndLevelsBuyBtn");
		Assert.Equal(12, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Null(Find("GunsAndLevelsBuyBtn"));
	}
}
