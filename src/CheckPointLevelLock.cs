using UnityEngine;

public class CheckPointLevelLock : MonoBehaviour {

	public string LevelName;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("cp1",1);
		// Lock child is hidden only when the LevelName pref equals 1; "cp1" is set to 1 first.
		if (PlayerPrefs.GetInt(LevelName)==1)
		{transform.FindChild("Lock").gameObject.SetActive(false);}
		else
			transform.FindChild("Lock").gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
