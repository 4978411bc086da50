using UnityEngine;

public class NextLevelAssigner : MonoBehaviour {

	public string LevelName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnNext()
	{
		Application.LoadLevel(LevelName);
	}
}
