/*
 * Lets the player choose one of three modes. OnLevelClick marks the chosen child and stores its
 * number under levelType. OnNextClick reads that number back and loads the FreeMode,
 * CheckPointSelection or TimeSelection scene. An ad is requested when the screen starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIModeSelection : MonoBehaviour {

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
		AdNetwork.showChartboost();
	}
	
	void Update () 
	{
	
	}
	
	public void OnLevelClick(int levelNo)
	{
		
		
		// levelNo is 1-based, so mode 1 is child 0.
		levelsSelection.transform.GetChild(levelNo-1).FindChild("Selected").gameObject.SetActive(true);
		
		// Clicking the same mode again keeps its mark on.
		if(oldLevel == -1 || oldLevel != levelNo)
		{
			if(oldLevel > -1)
			{
				levelsSelection.transform.GetChild(oldLevel-1).FindChild("Selected").gameObject.SetActive(false);
			}
			
			oldLevel = levelNo;
		}
		isLevelClicked = true;
		PlayerPrefs.SetInt("levelType",levelNo);
	}
	
	public void OnNextClick()
	{
		if(isLevelClicked)
		{
			isLevelClicked = false;
			loadingScreen.SetActive(true);

			// The mode is read back from PlayerPrefs, not from a field. Any value other than 1 to
			// 3 shows the loading screen but loads no scene.
			levelNo = PlayerPrefs.GetInt("levelType");
			
			if(levelNo == 1)
			{
				Application.LoadLevel("FreeMode");
			}
			else if(levelNo == 2)
			{
				Application.LoadLevel("CheckPointSelection");
			}
			else if(levelNo == 3)
			{
				Application.LoadLevel("TimeSelection");
			}

		}	
	}
	
	
	public void OnBackClick()
	{
		Application.LoadLevel("UIBikeSelection");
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
