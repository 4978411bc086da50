/*
 * Plays the bike showroom and checks the shown bike, its price and lock, unlocking with saved
 * coins, and dragging the bikes round.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShowroomTests : GameTest
{
	[Fact]
	public void ShowroomShowsOneBikeAndCountsUpItsPrice()
	{
		PlayerPrefs.SetInt("TotalCoins", 42);
		// Coins show padded to four digits; Bike2's price counts up, 120 after 0.1 s and 300 by
		// 0.6 s.
		Play("click Showroom Right\nwait 0.1", "UIBikeSelection");
		Assert.Equal("0042", Get<Text>("TotalCoins").text);
		Assert.False(Obj("Bike1").activeSelf);
		Assert.True(Obj("Bike2").activeSelf);
		Assert.True(Obj("LockButton").activeSelf);
		Assert.Equal("120", Get<Text>("Price").text);
		Play("wait 0.5");
		Assert.Equal("300", Get<Text>("Price").text);
		Assert.Equal("COINS", Get<Text>("Price/Label").text);
		Assert.True(Get<Image>("CoinIcon").enabled);
		Assert.InRange(Obj("Pick").transform.localScale.x, 0.1f, 0.79f);
		// Next does nothing while the shown bike is locked; on the free Bike1 it saves Vehicle and
		// opens mode selection.
		Assert.DoesNotContain("scene", Play("click Showroom Next"));

		Play("click Showroom Left");
		Assert.True(Obj("Bike1").activeSelf);
		Assert.False(Obj("Bike2").activeSelf);
		Assert.False(Obj("LockButton").activeSelf);
		Assert.Equal("", Get<Text>("Price").text);
		Assert.Contains("scene UIModeSelection", Play("click Showroom Next"));
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle"));
	}

	[Fact]
	public void BikeUnlocksOnShowingWhenSavedCoinsSuffice()
	{
		PlayerPrefs.SetInt("TotalCoins", 350);
		// With 350 coins Bike2 unlocks by itself for 300, leaving 50, and its notice is gone by
		// 4.1 s.
		Play("click Showroom Right\nwait 3.9", "UIBikeSelection");
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bike2"));
		Assert.False(Obj("LockButton").activeSelf);
		Assert.True(Obj("Unlocked").activeSelf && Obj("UnlockedCoins").activeSelf);
		Assert.True(Get<Animator>("Unlocked").bools["GoBack"]);
		Play("wait 0.2");
		Assert.False(Obj("Unlocked").activeSelf || Obj("UnlockedCoins").activeSelf);

		PlayerPrefs.SetInt("TotalCoins", 800);
		Play("click Showroom Right");
		Assert.True(Obj("Unlocked").activeSelf);
		// The notification's button hides it at once.
		Play("click Bike3 NotificationDisableforButton");
		Assert.False(Obj("Unlocked").activeSelf || Obj("UnlockedCoins").activeSelf);
		Assert.Contains("scene UIModeSelection", Play("click Showroom Next"));
		Assert.Equal(3, PlayerPrefs.GetInt("Vehicle"));
	}

	[Fact]
	public void DragTurnsEveryBikeAndStopsTheSpin()
	{
		// The bike turns 5 degrees in the first second; a drag of 10 turns every bike back 2, and
		// 0.1 s later Bike1 is 0.5 past that.
		Play("wait 1", "UIBikeSelection");
		float spun = Obj("Bike1").transform.eulerAngles.y;
		Assert.Equal(5, spun, 2);
		Play("touch 10 0");
		for (int i = 1; i <= 6; i++)
			Assert.Equal(spun - 2, Obj("Bike" + i).transform.eulerAngles.y, 2);
		Play("wait 0.1");
		Assert.Equal(spun - 1.5f, Obj("Bike1").transform.eulerAngles.y, 2);
	}
}
