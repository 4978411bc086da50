/*
 * Slides a coin icon horizontally at 100 units per second, to x 168.5 when RequiredCoinsScript
 * reports more than 995 coins and to 156.7 otherwise, leaving its y unchanged.
 */
using UnityEngine;

public class CoinsImageScript : MonoBehaviour {

	public RequiredCoinsScript Script;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if (Script.CurrentCoins>995)
	{
		GetComponent <RectTransform>().anchoredPosition=new Vector2(Mathf.MoveTowards(GetComponent <RectTransform>().anchoredPosition.x,168.5f,Time.deltaTime*100),GetComponent <RectTransform>().anchoredPosition.y);
	}
	else {
		GetComponent <RectTransform>().anchoredPosition=new Vector2(Mathf.MoveTowards(GetComponent <RectTransform>().anchoredPosition.x,156.7f,Time.deltaTime*100),GetComponent <RectTransform>().anchoredPosition.y);
		}
	}
}
