/*
 * Spawns the targetarrow prefab at this object's position and rotation on Start and every 70
 * frames after; each copy is destroyed after ten seconds.
 */
using UnityEngine;

public class generateCanonScript : MonoBehaviour {
	
	private int counter = 0;
	// Use this for initialization
	void Start () {
		generateCanon();
	}
	
	// Update is called once per frame
	void Update () {
		counter = counter + 1;
		// Counts frames, not seconds, so the spawn rate follows the frame rate.
		if(counter >= 70){
			generateCanon();
			counter = 0;
		}
	}
	
	
	
	GameObject generateCanon()
	{
		GameObject arrow = Instantiate(Resources.Load("targetarrow")) as GameObject;
		arrow.transform.position = transform.position;
		arrow.transform.rotation = transform.rotation;
		Destroy(arrow,10);
		return arrow;
	}
}
