/*
 * Publishes the last awoken instance statically and loops the beep clip; a start while already
 * playing is ignored.
 */
using UnityEngine;

public class beepcontrol : MonoBehaviour {

	public static beepcontrol obj;
	public AudioClip beepclip;

	void Awake () {
		obj = this;
	}

	public void startBeepSound()
	{
		if(!audio.isPlaying)
		{
			audio.clip = beepclip;
			audio.loop = true;
			audio.Play();
		}
	}

	public void stopBeepSound()
	{
		audio.Stop();
	}
}
