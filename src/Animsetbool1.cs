/*
 * A collider tagged "Target" entering this trigger resets Mission13's i, restarts obj with "slid"
 * set, and disables the mission's audio.
 */
using UnityEngine;

public class Animsetbool1 : MonoBehaviour
{
	
	public GameObject mission;
	public GameObject obj;
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Target") 
		{
			mission.GetComponent<Mission13> ().i = 0f;
			// Toggling obj off and on restarts its Animator before "slid" is set.
			obj.SetActive (false);
			obj.SetActive (true);
			obj.GetComponent<Animator> ().SetBool ("slid", true);
			mission.GetComponent<AudioSource>().enabled=false;



		}
	}

}
