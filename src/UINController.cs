/*
 * Drives the in-level menus. Each frame Update polls static flags in GamePlayValues, and on the
 * first frame that the pause, completed or failed flag is set it freezes time, shows the matching
 * panel with the coin total from PlayerPrefs, and sets isMessageShown so that panel is set up only
 * once. The button handlers clear those flags and the latch, restore time scale and audio, and
 * then resume, reload the scene, load the main menu or load the next level. Completing a level
 * also saves progress: the next level number and, when it is higher, the unlocked level count.
 */
using UnityEngine;
using UnityEngine.UI;

public class UINController : MonoBehaviour {
	public Sprite[] musicImages;

	public GameObject gamePaused, levelCompleted, levelFailed, gamePlay;

	public Text pausedScoreText, failedScoreText, completedScoreText;
	public string NextLevelName,NextLevelPlayerPrefs;
	/// <summary>
	/// Values cached from PlayerPrefs at start, and GetInt gives 0 for a missing key. levelNo is
	/// the level this scene counts as when completion is saved.
	/// </summary>
	int scoreValue, unLockedLevels, levelNo;
	/// <summary>
	/// Latch that stops Update from redoing a panel's setup every frame. Each handler that leaves a
	/// panel clears it.
	/// </summary>
	bool isMessageShown;
	void Start() {
		// Time.timeScale is global and survives scene loads, so it is reset here in case a panel
		// left it at 0.
		Time.timeScale = 1f;
		unLockedLevels = PlayerPrefs.GetInt ("unlockedLevels");
		levelNo = PlayerPrefs.GetInt ("levelNumber");
		scoreValue = PlayerPrefs.GetInt ("TotalCoins");
	}

	void Update () {
		Debug.Log(GamePlayValues.isGamePaused + " === "+ isMessageShown);
		// Pause is checked first, then completed, then failed. If several flags are set, only the
		// first is handled, and the latch blocks the rest until a handler clears it.
		if (GamePlayValues.isGamePaused && !isMessageShown) {
			isMessageShown = true;
			Time.timeScale = 0;
			scoreValue = PlayerPrefs.GetInt ("TotalCoins");
			pausedScoreText.text = scoreValue.ToString ();
			gamePlay.SetActive (false);
			gamePaused.SetActive (true);
		} else if (GamePlayValues.islevelCompleted && !isMessageShown) {
			AdNetwork.showAdMobInterstitial();
			isMessageShown = true;
			AudioListener.pause = true;
			Time.timeScale = 0;

			// The extra unlock key is written only when one is set in the Inspector.
			if (!string.IsNullOrEmpty (NextLevelPlayerPrefs)) {
				Debug.Log("Hello");
				PlayerPrefs.SetInt (NextLevelPlayerPrefs, 1);
			}
			scoreValue = PlayerPrefs.GetInt ("TotalCoins");
			completedScoreText.text =scoreValue.ToString();
			levelCompleted.SetActive(true);
			// For example, with levelNo 3 and unlockedLevels 3, levelNumber becomes 4 and
			// unlockedLevels becomes 4. With unlockedLevels 5, it stays 5.
			PlayerPrefs.SetInt ("levelNumber", levelNo + 1);
			if (levelNo + 1 > unLockedLevels) {
				PlayerPrefs.SetInt ("unlockedLevels", levelNo + 1);
			}
		} else if (GamePlayValues.isLevelFailed && !isMessageShown) {
			AdNetwork.showChartboost();
			isMessageShown = true;
			AudioListener.pause = true;
			Time.timeScale = 0;
			scoreValue = PlayerPrefs.GetInt ("TotalCoins");
			failedScoreText.text = scoreValue.ToString ();
			levelFailed.SetActive (true);
		} 
	}

	public void OnMenuClick() {
		AdNetwork.showAdMobInterstitial();
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		isMessageShown = false;
		Time.timeScale = 1;
		gamePaused.SetActive (false);
		levelFailed.SetActive (false);
		levelCompleted.SetActive (false);
		AudioListener.pause = false;
		Application.LoadLevel ("UIMainMenu");
	}

	public void OnRestartClick() {
		// The flags are static and outlive the reload, so they must be cleared first, or Update in
		// the reloaded scene would show the panel again at once.
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		isMessageShown = false;
		Time.timeScale = 1;
		gamePaused.SetActive (false);
		levelFailed.SetActive (false);
		levelCompleted.SetActive (false);
		gamePlay.SetActive (true);
		AudioListener.pause = false;
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Resumes in place without reloading: it unfreezes time and audio and swaps the pause panel
	/// back to the gameplay panel.
	/// </summary>
	public void OnResumeClick() {
		isMessageShown = false;
		Time.timeScale = 1;
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		gamePaused.SetActive (false);
		gamePlay.SetActive (true);
		AudioListener.pause = false;
	}

	/// <summary>
	/// The three control flags are kept mutually exclusive. The chosen option's button is made
	/// non-interactable and the other two interactable, found by object name.
	/// </summary>
	public void OnButtonControlClick() {
		GamePlayValues.isButtonsConrtol = true;
		GamePlayValues.isSteeringConrtol = false;
		GamePlayValues.isAccelerometerConrtol = false;

		(GameObject.Find ("Buttons").GetComponent<Button> ()).interactable = false; 
		(GameObject.Find ("Steering").GetComponent<Button> ()).interactable = true; 
		(GameObject.Find ("Accelerometer").GetComponent<Button> ()).interactable = true; 
	}

	public void OnSteeringControlClick() {
		GamePlayValues.isButtonsConrtol = false;
		GamePlayValues.isSteeringConrtol = true;
		GamePlayValues.isAccelerometerConrtol = false;

		(GameObject.Find ("Buttons").GetComponent<Button> ()).interactable = true; 
		(GameObject.Find ("Steering").GetComponent<Button> ()).interactable = false; 
		(GameObject.Find ("Accelerometer").GetComponent<Button> ()).interactable = true; 
	}

	public void OnAccelerometerControlClick() {
		GamePlayValues.isButtonsConrtol = false;
		GamePlayValues.isSteeringConrtol = false;
		GamePlayValues.isAccelerometerConrtol = true;

		(GameObject.Find ("Buttons").GetComponent<Button> ()).interactable = true; 
		(GameObject.Find ("Steering").GetComponent<Button> ()).interactable = true; 
		(GameObject.Find ("Accelerometer").GetComponent<Button> ()).interactable = false; 
	}

	public void OnMusicOnClick() {
		// Flips the music flag, then shows sprite 0 when music is on and sprite 1 when it is off.
		GamePlayValues.isMusicOn = !GamePlayValues.isMusicOn;
		(GameObject.Find ("On").GetComponent<Button> ()).image.overrideSprite = (GamePlayValues.isMusicOn) ?musicImages[0]:musicImages[1]; 
	}

	public void OnMoreGamesClick() {
		Application.OpenURL ("market://search?q=pub:Example Studio");
	}

	public void OnNextClick() {
		GamePlayValues.isGamePaused = false;
		GamePlayValues.isLevelFailed = false;
		GamePlayValues.islevelCompleted = false;
		isMessageShown = false;
		AudioListener.pause = false;
		// Nothing is loaded when NextLevelName is empty, though the flags and audio are already
		// reset.
		if (!string.IsNullOrEmpty (NextLevelName)) {
			Application.LoadLevel (NextLevelName);
		}
	}

	/// <summary>
	/// This only raises the flag. Update does the freezing and the panel swap on its next frame.
	/// </summary>
	public void OnPauseClick() {
		AdNetwork.showChartboost ();
		GamePlayValues.isGamePaused = true;
		AudioListener.pause = true;
	}

	public void OnCameraClick() {
	}

	public void OnRespawnClick() {
		Application.LoadLevel (Application.loadedLevel);
	}

	public void OnBrakeClick() {
	}

	public void OnRaceClick() {
	}

	public void OnReverseClick() {
	}

	public void OnLeftClick() {
	}

	public void OnRightClick() {
	}
}
