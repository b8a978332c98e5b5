/*
 * Spawns a jar prefab at this object's position on Start and then every 13 frames, so the spawn
 * rate follows the frame rate. Each jar slides 32 units along x over two seconds, alternating left
 * and right, and is destroyed after 3.5 seconds.
 */
using UnityEngine;

public class GenerateJarScript : MonoBehaviour {
	private int counter;
	private bool direct;
	// Use this for initialization
	void Start () {
	GenerateJars();
	}
	
	GameObject GenerateJars ()
	{
		GameObject jar = Instantiate(Resources.Load("jar")) as GameObject;
		jar.transform.position = transform.position;
		if(direct)
		{
			iTween.MoveTo(jar, iTween.Hash("x", jar.transform.position.x-32.0f, "time", 2.0f, "easeType", iTween.EaseType.linear));
		}
		else
		{
			iTween.MoveTo(jar, iTween.Hash("x", jar.transform.position.x+32.0f, "time", 2.0f, "easeType", iTween.EaseType.linear));
		}
		direct = !direct;
		jar.name = "jar";
		Destroy(jar,3.5f);
		return jar;
		
	}
	
	// Update is called once per frame
	void Update () {
		counter ++;
			if(counter >= 13)
			{
				GenerateJars();
				counter = 0;
			}
	}
}
