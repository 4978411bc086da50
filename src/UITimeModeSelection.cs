/*
 * Runs a level picker. Start makes sure PlayerPrefs has at least one checkpoint unlocked, then
 * hides the lock icon on each unlocked child of levelsSelection after the first. Clicking a level
 * shows its Selected marker and hides the marker of the level clicked before, which oldLevel
 * tracks. Next works out which marker is on and loads that TimeMode scene, but only when the
 * matching cp key equals 1. It shows the loading screen first.
 */
using UnityEngine;

public class UITimeModeSelection : MonoBehaviour {

	public GameObject levelsSelection;
	int unLockedLevels, levelNo, oldLevel = -1;
	public int totalLevels;
	public bool isLevelClicked;
	public GameObject loadingScreen;

	void Start () {
		unLockedLevels = PlayerPrefs.GetInt ("unlockedCheckPoints");

		// A value of 0 means the key is missing, so the first checkpoint is stored as unlocked.
		if (unLockedLevels == 0) {
				PlayerPrefs.SetInt ("unlockedCheckPoints",1);
		}
		unLockedLevels = PlayerPrefs.GetInt ("unlockedCheckPoints");
		// Children are zero-based and levels one-based, and child 0 is skipped. For example, an
		// unlocked count of 3 unhides children 1 and 2.
		for (int i = 1; i < unLockedLevels; i++) {
			(levelsSelection.transform.GetChild (i).FindChild ("Lock")).gameObject.SetActive (false);
		}
	}
	
	void Update () {
	}

	/// <summary>
	/// Level numbers are one-based, so level 2 uses child 1. Clicking the same level again only
	/// re-shows its marker.
	/// </summary>
	public void OnLevelClick(int levelNo) {
		(levelsSelection.transform.GetChild (levelNo - 1).FindChild ("Selected")).gameObject.SetActive (true);
		if (oldLevel == -1 || oldLevel != levelNo) {
			if (oldLevel > -1) {
				(levelsSelection.transform.GetChild (oldLevel - 1).FindChild ("Selected")).gameObject.SetActive (false);
			}
			oldLevel = levelNo;
		}
		isLevelClicked = true;
	}

	public void OnNextClick() {
		if (isLevelClicked) {
			// Later checks override earlier ones, so the highest child with an active marker wins.
			// This needs at least five children.
			if ((levelsSelection.transform.GetChild (0).FindChild ("Selected")).gameObject.activeSelf) {
				levelNo = 1;
			} 
			if ((levelsSelection.transform.GetChild (1).FindChild ("Selected")).gameObject.activeSelf) {
				levelNo = 2;
			}
			if ((levelsSelection.transform.GetChild (2).FindChild ("Selected")).gameObject.activeSelf) {
				levelNo = 3;
			}
			if ((levelsSelection.transform.GetChild (3).FindChild ("Selected")).gameObject.activeSelf) {
				levelNo = 4;
			}
			if ((levelsSelection.transform.GetChild (4).FindChild ("Selected")).gameObject.activeSelf) {
				levelNo = 5;
			}
			// For example, levelNo 2 reads key cp2. If it is not 1, nothing loads and
			// isLevelClicked stays true.
			if(PlayerPrefs.GetInt("cp"+levelNo.ToString()) == 1)
			{
				isLevelClicked = false;
				loadingScreen.SetActive(true);
				Application.LoadLevel ("TimeMode" + levelNo);
			}
		}
	}

	public void OnBackClick() {
		Debug.Log ("ONBACKCLICKED");
		Application.LoadLevel ("UIModeSelection");
	}

	/// <summary>
	/// Only icons 1 to 5 open a store page, and any other number does nothing.
	/// </summary>
	public void OnImageClicked(int iconNo) {
		if(iconNo == 1) {
			Application.OpenURL("market://details?id=com.example.game.one");
		} else if(iconNo == 2) {
			Application.OpenURL("market://details?id=com.example.game.two");
		} else if(iconNo == 3) {
			Application.OpenURL("market://details?id=com.example.game.three");
		} else if(iconNo == 4) {
			Application.OpenURL("market://details?id=com.example.game.four");
		} else if(iconNo == 5) {
			Application.OpenURL("market://details?id=com.example.game.five");
		}
	} 
}
