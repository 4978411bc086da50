/*
 * Runs the level picker. Start removes the Lock icon for every unlocked level beyond the first.
 * OnLevelClick marks the clicked child and stores its number under levelNumber, but only for
 * unlocked levels. OnNextClick just shows the loading screen.
 */
using UnityEngine;
using UnityEngine.UI;

	
public class UILevelSelection : MonoBehaviour {

	public GameObject levelsSelection;
	public int totalLevels;
	public bool isLevelClicked ;
	public GameObject loadingScreen;
	
	private int unLockedLevels ;
	
	private int  levelNo ;
	
	private int oldLevel = -1;
	
	// Use this for initialization
	void Start () 
	{
		unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");

		// On first run the count becomes 1, so only level 1 is playable.
		if(unLockedLevels == 0)
		{
			PlayerPrefs.SetInt("unlockedLevels",1);
		}
		unLockedLevels = PlayerPrefs.GetInt("unlockedLevels");
		
		for(int i = 1; i< unLockedLevels; i++)
		{
			levelsSelection.transform.GetChild(i).FindChild("Lock").gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void OnLevelClick(int levelNo)
	{
		
		
		// levelNo is 1-based, so level 1 is child 0.
		levelsSelection.transform.GetChild(levelNo-1).FindChild("Selected").gameObject.SetActive(true);
		
		if(oldLevel == -1 || oldLevel != levelNo)
		{
			if(oldLevel > -1)
			{
				levelsSelection.transform.GetChild(oldLevel-1).FindChild("Selected").gameObject.SetActive(false);
			}
			
			oldLevel = levelNo;
		}
		// A locked level still gets its mark but is not accepted. For example, with 2 unlocked,
		// clicking 4 leaves levelNumber as it was, and any earlier valid click stays in effect.
		if(levelNo <= unLockedLevels)
		{
			isLevelClicked = true;
			PlayerPrefs.SetInt("levelNumber",levelNo);
		}
		
	}
	
	public void OnNextClick()
	{
		if(isLevelClicked)
		{
			// Clearing the flag makes a second tap do nothing until another level is clicked.
			isLevelClicked = false;
			loadingScreen.SetActive(true);
		}	
	}
	
	
	public void OnBackClick()
	{
		Application.LoadLevel("UIMainMenu");
	}


	public void OnImageClicked(int iconNo)
	{
		if(iconNo == 1 )
		{
			Application.OpenURL("market://details?id=com.example.game.one");
		}
		else if(iconNo == 2 )
		{
			Application.OpenURL("market://details?id=com.example.game.two");
		}
		else if(iconNo == 3 )
		{
			Application.OpenURL("market://details?id=com.example.game.three");
		}
		else if(iconNo == 4 )
		{
			Application.OpenURL("market://details?id=com.example.game.four");
		}
		else if(iconNo == 5 )
		{
			Application.OpenURL("market://details?id=com.example.game.five");
		}
	}
}
