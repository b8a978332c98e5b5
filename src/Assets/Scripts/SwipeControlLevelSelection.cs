using UnityEngine;

public class SwipeControlLevelSelection : MonoBehaviour {

	public static int currentMenu = 0;

	void Awake () {
		currentMenu = 0;
	}

	// keeps the current page in view, one screen apart
	void Update () {
		transform.position = new Vector3(-currentMenu, transform.position.y, transform.position.z);
	}
}
