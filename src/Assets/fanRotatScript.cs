/*
 * Spins its object each frame by speed degrees about the axis named in axis, with no scaling by
 * frame time.
 */
using UnityEngine;

public class fanRotatScript : MonoBehaviour {

	public string axis = "x";
	private Vector3 angle = new Vector3(0, 0, 0);
	public float speed = 1;
	
	// Update is called once per frame
	void Update () {
	    
		if(axis == "x")
		{
			angle.x = speed;
		}
		
		if(axis == "y")
		{
			angle.y = speed;
		}
		
		if(axis == "z")
		{
			angle.z = speed;
		}
	    
		transform.Rotate(angle);
	}
}
