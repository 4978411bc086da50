/*
 * On Awake, stores 1 under the PlayerPrefs key named by PlayerPrefName.
 */
using UnityEngine;

public class PlayerPrefSettingForLevels : MonoBehaviour {
	
	public string PlayerPrefName;
	void Awake()
	{
		PlayerPrefs.SetInt(PlayerPrefName,1);
	}
	
	void Update()
	{
	}
}
