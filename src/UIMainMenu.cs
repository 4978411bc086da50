using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityStandardAssets.ImageEffects;

public class UIMainMenu : MonoBehaviour {

	public GameObject exitPanel;
	public GameObject gamePanel;

	void Awake()
	{
		AdNetwork.loadAdNetwork();
	}

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKeyDown is true only on the frame Escape goes down, so the ad is asked for once a press.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			AdNetwork.showChartboost();
			gamePanel.SetActive(false);
			exitPanel.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Bike selection is the next screen after the main menu.
	/// </summary>
	public void OnPlayClick()
	{
		Application.LoadLevel("UIBikeSelection");
	}
	
	public void OnMoreGamesClick()
	{
		Application.OpenURL("market://search?q=pub:Example Studio");
	}
	
	public void OnRemoveAdsClick()
	{
		Application.LoadLevel("UIMainMenu");
	}
	
	public void OnExitClick()
	{
		AdNetwork.showChartboost();
		gamePanel.SetActive(false);
		exitPanel.SetActive(true);
	}

	
	public void OnNoClick()
	{
		exitPanel.SetActive(false);
		gamePanel.SetActive(true);
	}
	
	public void OnYesClick()
	{
		Application.Quit();
	}


	
	
}
