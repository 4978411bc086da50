/*
 * Same level picker as the time-mode screen. Start unlocks at least one checkpoint in PlayerPrefs
 * and hides the lock icons on unlocked children after the first. Clicks move a single Selected
 * marker, tracked through oldLevel. Unlike that screen, Next checks no per-level PlayerPrefs key:
 * once a level has been clicked, it shows the loading screen and loads the TimeMode scene for
 * whichever marker is active.
 */
using UnityEngine;

public class UITimePointSelection : MonoBehaviour {

	public GameObject levelsSelection;
	int unLockedLevels, levelNo, oldLevel = -1;
	public int totalLevels;
	public bool isLevelClicked;
	public GameObject loadingScreen;
	
	void Start () {
		unLockedLevels = PlayerPrefs.GetInt ("unlockedCheckPoints");

		if (unLockedLevels == 0) {
				PlayerPrefs.SetInt ("unlockedCheckPoints",1);
		}
		unLockedLevels = PlayerPrefs.GetInt ("unlockedCheckPoints");
		// Child 0 is never touched. With an unlocked count of 3, children 1 and 2 lose their
		// locks.
		for (int i = 1; i < unLockedLevels; i++) {
			(levelsSelection.transform.GetChild (i).FindChild ("Lock")).gameObject.SetActive (false);
		}
	}
	
	void Update () {
	}

	/// <summary>
	/// levelNo is one-based, so child levelNo − 1 gets the marker, and the previously clicked
	/// level's marker is hidden.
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
			// The click flag is cleared and the loading screen shown before the scan, and the load
			// that follows is unconditional.
			isLevelClicked = false;
			loadingScreen.SetActive (true);
			// Later matches override earlier ones, which needs at least five children. For
			// example, a marker on child 2 gives levelNo 3 and the scene TimeMode3.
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
			Application.LoadLevel ("TimeMode" + levelNo);
		}
	}

	public void OnBackClick() {
		Debug.Log ("ONBACKCLICKED");
		Application.LoadLevel ("UIModeSelection");
	}

	/// <summary>
	/// Icon numbers 1 to 5 each open one store page, and other numbers do nothing.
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
