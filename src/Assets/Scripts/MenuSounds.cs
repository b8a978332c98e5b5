/*
 * Starts the menu loop clip two seconds after Start, then restarts it every seven seconds through
 * a coroutine that schedules itself again.
 */
using UnityEngine;
using System.Collections;

public class MenuSounds : MonoBehaviour {
	
	public AudioClip menusdloop;
	void Start () {
	StartCoroutine(wait(2.0f));
	}
	

	void Update () {
	}
	 IEnumerator wait(float sec)
	{
		yield return new WaitForSeconds(sec);
		
		sdloop();
	}
		void sdloop()
		{
			audio.clip = menusdloop;
			audio.Play();
			StartCoroutine(wait(7.0f));
		}

}
