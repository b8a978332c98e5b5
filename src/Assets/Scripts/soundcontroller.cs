/*
 * Plays level-end, arrow-hit and bow one-shots on this object's AudioSource; any script can set
 * bowBool to have the next Update stop the source and clear the flag.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour {

	public AudioClip levelcompleteclip;
	public AudioClip levelfailclip;
	public AudioClip arrowhitclip;
	public AudioClip bowpullclip;
	public AudioClip bowreleaseclip;
	public static bool bowBool = false;

	// Update is called once per frame
	void Update () {
		if(bowBool)
		{
			audio.Stop();
			bowBool = false;
		}
	}

	public void levelcompletesound()
	{
		audio.PlayOneShot(levelcompleteclip);
	}

	public void levelfailsound()
	{
		audio.PlayOneShot(levelfailclip);
	}

	public void playArrowHitSound()
	{
		audio.PlayOneShot(arrowhitclip);
	}

	public void bowpull()
	{
		audio.PlayOneShot(bowpullclip);
	}

	public void bowrelease()
	{
		audio.PlayOneShot(bowreleaseclip);
	}
}
