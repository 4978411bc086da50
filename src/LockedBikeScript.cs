/*
 * Decides in Awake whether a bike is unlocked, using the saved flag named by PPVB. A locked bike
 * with enough saved TotalCoins is bought there: the price is deducted, the flag is saved and two
 * notices are shown. The notices start leaving after three seconds and are hidden a second after
 * that.
 */
using UnityEngine;
using System.Collections;

public class LockedBikeScript : MonoBehaviour {
	
	public int RequiredCoins;
	public string PPVB;
	public bool ThisBikeIsUnLocked;
	public GameObject Text1,Text2;
	bool ready;

	void Awake()
	{
		// For example, RequiredCoins 500 with 620 saved leaves 120 and unlocks the bike at once.
		if (PlayerPrefs.GetInt(PPVB)==0 && PlayerPrefs.GetInt("TotalCoins")>=RequiredCoins)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-RequiredCoins);
			PlayerPrefs.SetInt(PPVB,1);
			ThisBikeIsUnLocked=true;
			Text1.SetActive(true);
			Text2.SetActive(true);
			StartCoroutine ("NotificationDisable");
		}
		else if (PlayerPrefs.GetInt(PPVB)==1){
			ThisBikeIsUnLocked=true;}
	}

	void Update()
	{
	}

	IEnumerator NotificationDisable() {
		
		yield return new WaitForSeconds(3);
		Text1.GetComponent <Animator>().SetBool("GoBack",true);
		Text2.GetComponent <Animator>().SetBool("GoBack",true);
		yield return new WaitForSeconds(1);
		Text1.SetActive(false);
		Text2.SetActive(false);
	}
	
	public void NotificationDisableforButton()
	{
		if (Text1.activeSelf==true && Text2.activeSelf==true){
			Text1.SetActive(false);
			Text2.SetActive(false);
		}	
	}
	
	void OnDisable()
	{
		if (Text1!=null){
			Text1.GetComponent <Animator >().SetBool("GoBack",true);
			Text2.GetComponent <Animator >().SetBool("GoBack",true);
		}
	}
}
