/*
 * The parent of ten coins; it brings them all back once all ten have been collected and Target is
 * more than 150 units away. Start picks the first active entry among targets 0 to 5, and Respawn
 * then checks once a second.
 */
using UnityEngine;

public class CoinsRespawning : MonoBehaviour {
	
	public int CoinsGot;
	public Transform Target;
	public Transform[] targets;
	
	// Use this for initialization
	void Start () {
	
	if (targets[0].gameObject.activeSelf==true){
		Target=targets[0];}
	else if (targets[1].gameObject.activeSelf==true){
		Target=targets[1];}
	else if (targets[2].gameObject.activeSelf==true){
		Target=targets[2];}
	else if (targets[3].gameObject.activeSelf==true){
		Target=targets[3];}
	else if (targets[4].gameObject.activeSelf==true){
		Target=targets[4];}
	else if (targets[5].gameObject.activeSelf==true){
		Target=targets[5];}


	InvokeRepeating("Respawn",1,1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void Respawn ()
	{
		if (CoinsGot==10)
		{
			if (Vector3.Distance(Target.position,transform.position)>150)
			{
				for (int i=0;i<10;i++)
				{

					transform.GetChild(i).gameObject.SetActive(true);
					// Clears Triggered, which CoinsCollection's OnEnable does not reset, so that
					// re-collected coins count again.
					transform.GetChild(i).gameObject.GetComponent <CoinsCollection>().Triggered=false;
				}
				CoinsGot=0;
			}
		}
	}
}
