/*
 * Spawns a jar prefab at this object's position on Start and then every 25 frames. Each jar slides
 * linearly over two seconds, 54 units left when rightside is set or 52 units right otherwise, and
 * is destroyed after three seconds.
 */
using UnityEngine;

public class GenerateJarScript_1side : MonoBehaviour {
	private int counter;
	public bool rightside;
	// Use this for initialization
	void Start () {
	GenerateJars();
	}
	
	GameObject GenerateJars ()
	{
		GameObject jar = Instantiate(Resources.Load("jar")) as GameObject;
		jar.transform.position = transform.position;
		if(rightside)
		{
			iTween.MoveTo(jar, iTween.Hash("x", jar.transform.position.x-54.0f, "time", 2.0f, "easeType", iTween.EaseType.linear));
		}
		else
		{
			iTween.MoveTo(jar, iTween.Hash("x", jar.transform.position.x+52.0f, "time", 2.0f, "easeType", iTween.EaseType.linear));
		}
		jar.name = "jar";
		Destroy(jar,3.0f);
		return jar;
		
	}
	
	// Update is called once per frame
	void Update () {
		counter ++;
			if(counter >= 25)
			{
				GenerateJars();
				counter = 0;
			}
	}
}
