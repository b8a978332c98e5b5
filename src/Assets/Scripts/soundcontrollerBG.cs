/*
 * Loops the background clip on this object's AudioSource until StopBGSound.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour {

	public AudioClip bgclip;

	public void playBGSound()
	{
		audio.clip = bgclip;
		audio.loop = true;
		audio.Play();
	}

	public void StopBGSound()
	{
		audio.Stop();
	}
}
