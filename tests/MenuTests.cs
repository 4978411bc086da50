/*
 * Plays the splash and main menu scenes through clicks, keys and waits, and checks the scene
 * loads, ads, link, quit and panels the example prints or toggles.
 */
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterTwoSeconds()
	{
		Assert.DoesNotContain("scene UIMainMenu", Play("wait 1.9", "UISplashScreen"));
		// With no scene given, this Play keeps the splash running, so 1.9 + 0.2 = 2.1 s passes the
		// two-second mark.
		Assert.Contains("scene UIMainMenu\nad: load", Play("wait 0.2"));
	}

	[Fact]
	public void MainMenuButtons()
	{
		Assert.Contains("open market://search?q=pub:Example Studio", Play("click Menu OnMoreGamesClick", "UIMainMenu"));
		Assert.Contains("scene UIMainMenu", Play("click Menu OnRemoveAdsClick"));
		foreach (var exit in new[] { "click Menu OnExitClick", "key Escape" })
		{
			Assert.Contains("ad: chartboost", Play(exit));
			Assert.True(Obj("ExitPanel").activeSelf);
			Assert.False(Obj("GamePanel").activeSelf);
			Play("click Menu OnNoClick");
			Assert.False(Obj("ExitPanel").activeSelf);
			Assert.True(Obj("GamePanel").activeSelf);
		}
		Assert.Contains("quit", Play("click Menu OnYesClick"));
		Assert.Contains("scene UIBikeSelection", Play("click Menu OnPlayClick"));
	}
}
