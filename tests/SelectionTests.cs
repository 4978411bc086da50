/*
 * Plays the mode and level selection scenes and checks which choices are saved to preferences and
 * which open a scene.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
	[Fact]
	public void ModeSelectionOpensEachMode()
	{
		string[] scenes = { "FreeMode", "CheckPointSelection", "TimeSelection" };
		// Modes 1 to 3 each save levelType and open FreeMode, CheckPointSelection and
		// TimeSelection in turn.
		for (int mode = 1; mode <= 3; mode++)
		{
			string output = Play("click Modes OnLevelClick " + mode + "\nclick Modes OnNextClick", "UIModeSelection");
			Assert.Equal(mode, PlayerPrefs.GetInt("levelType"));
			Assert.Contains("scene " + scenes[mode - 1], output);
		}
		Assert.Contains("scene UIBikeSelection", Play("click Modes OnBackClick", "UIModeSelection"));
	}

	[Fact]
	public void LevelSelectionSavesOnlyAnUnlockedLevel()
	{
		PlayerPrefs.SetInt("unlockedLevels", 3);
		// With three levels unlocked, level 4 can be marked but is not saved and shows no loading
		// panel.
		Play("click Levels OnLevelClick 4\nclick Levels OnNextClick", "UILevelSelection");
		Assert.False(Obj("Level3/Lock").activeSelf);
		Assert.True(Obj("Level4/Lock").activeSelf);
		Assert.True(Obj("Level4/Selected").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("levelNumber"));
		Assert.False(Obj("Loading").activeSelf);

		// An unlocked pick moves the mark, saves levelNumber 2 and shows loading.
		Play("click Levels OnLevelClick 2\nclick Levels OnNextClick");
		Assert.False(Obj("Level4/Selected").activeSelf);
		Assert.True(Obj("Level2/Selected").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("levelNumber"));
		Assert.True(Obj("Loading").activeSelf);
	}

	[Fact]
	public void CheckPointLevelLoadsOnlyWhenUnlocked()
	{
		Assert.DoesNotContain("CheckPoint2", Play("click Levels OnLevelClick 2\nclick Levels OnNextClick", "CheckPointSelection"));
		// Opening the scene saves cp1 as 1, so level 1 is open while level 2 stays locked.
		Assert.Equal(1, PlayerPrefs.GetInt("cp1"));
		Assert.False(Obj("Level1/Lock").activeSelf);
		Assert.True(Obj("Level2/Lock").activeSelf);
		Assert.False(Obj("Loading").activeSelf);

		PlayerPrefs.SetInt("cp2", 1);
		// The scene is started again after cp2 is saved, and level 2 then shows open.
		Play("wait 0.02", "CheckPointSelection");
		Assert.False(Obj("Level2/Lock").activeSelf);
		Assert.Contains("scene CheckPoint2", Play("click Levels OnLevelClick 2\nclick Levels OnNextClick"));
	}

	[Fact]
	public void TimedLevelLoadsOnlyWhenUnlocked()
	{
		Assert.DoesNotContain("TimeMode2", Play("click Levels OnLevelClick 2\nclick Levels OnNextClick", "TimeSelection"));
		Assert.True(Obj("Level2/Lock").activeSelf);
		Assert.Contains("scene TimeMode1", Play("click Levels OnLevelClick 1\nclick Levels OnNextClick"));
		// The same clicks open TimeMode2 from UITimePointSelection, which has no lock check here.
		Assert.Contains("scene TimeMode2", Play("click Levels OnLevelClick 2\nclick Levels OnNextClick", "UITimePointSelection"));
	}
}
