using UnityEngine;

/// <summary>
/// The rider on a bike; a crash plays its "Crashed" animation and fails the level.
/// </summary>
public class BikeAnimation : MonoBehaviour {

	public void Crashed()
	{
		GetComponent <Animator>().SetBool("Crashed",true);
		GamePlayValues.isLevelFailed=true;
	}
}
