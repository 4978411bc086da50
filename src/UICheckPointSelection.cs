/*
 * Runs a checkpoint picker. Start removes the Lock icon from levelsSelection children up to the
 * count stored in unlockedCheckPoints. OnLevelClick marks one child as selected and clears the
 * previous mark. OnNextClick then loads the CheckPoint scene for the marked entry, but only when
 * that entry's cp key is 1.
 */
using UnityEngine;
using UnityEngine.UI;	

public class UICheckPointSelection : MonoBehaviour {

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
		unLockedLevels = PlayerPrefs.GetInt("unlockedCheckPoints");
		// On first run the count becomes 1, so only level 1 counts as unlocked and the loop
		// unlocks nothing more.
		if(unLockedLevels == 0)
		{
			PlayerPrefs.SetInt("unlockedCheckPoints",1);
		}
		unLockedLevels = PlayerPrefs.GetInt("unlockedCheckPoints");
		
		// Child i is level i+1. With 3 levels unlocked, children 1 and 2 lose their Lock, and
		// child 0 is never touched.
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
		
		// Clicking the same level again keeps its mark on.
		if(oldLevel == -1 || oldLevel != levelNo)
		{
			if(oldLevel > -1)
			{
				levelsSelection.transform.GetChild(oldLevel-1).FindChild("Selected").gameObject.SetActive(false);
			}
			
			oldLevel = levelNo;
		}
		// This is set for locked levels too. The cp key check in OnNextClick decides whether
		// anything loads.
		isLevelClicked = true;
	}
	
	public void OnNextClick()
	{
		if(isLevelClicked)
		{
			// These are separate ifs, so the last active mark among children 0 to 4 wins. With no
			// mark, levelNo keeps its previous value, which starts at 0.
			if(levelsSelection.transform.GetChild(0).FindChild("Selected").gameObject.activeSelf)
			{
				levelNo = 1;
			}
			if(levelsSelection.transform.GetChild(1).FindChild("Selected").gameObject.activeSelf)
			{
				levelNo = 2;
			}
			if(levelsSelection.transform.GetChild(2).FindChild("Selected").gameObject.activeSelf)
			{
				levelNo = 3;
			}
			if(levelsSelection.transform.GetChild(3).FindChild("Selected").gameObject.activeSelf)
			{
				levelNo = 4;
			}
			if(levelsSelection.transform.GetChild(4).FindChild("Selected").gameObject.activeSelf)
			{
				levelNo = 5;
			}
			// For example, level 3 with cp3 equal to 1 loads "CheckPoint3". Otherwise nothing
			// happens and isLevelClicked stays true.
			if(PlayerPrefs.GetInt("cp" + levelNo.ToString()) == 1)
			{
				isLevelClicked = false;
				loadingScreen.SetActive(true);
				Application.LoadLevel("CheckPoint"+levelNo);
			}
		}	
	}
	
	
	public void OnBackClick()
	{
		Debug.Log("ONBACKCLICKED");
		Application.LoadLevel("UIModeSelection");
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
