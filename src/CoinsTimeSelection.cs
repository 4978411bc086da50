using UnityEngine;

public class CoinsTimeSelection : MonoBehaviour {
	
	public TimeController Script1;
	public CoinsController Script2;
	public GameObject Panel;
	public int a;

	// Use this for initialization
	void Start () {

		// Both controllers' parent panels start their "Move" animation.
		Script1.transform.parent.gameObject.GetComponent <Animator>().SetBool("Move",true);
		Script2.transform.parent.gameObject.GetComponent <Animator>().SetBool("Move",true);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
