/*
 * Spins a loading icon every frame, fades in its background, and cycles dots after a "Loading"
 * label.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {

	public GameObject bg;
	public TextMesh loadingTxt;
	// Use this for initialization
	void Awake(){
		loadingTxt.text = "Loading.";

	
		iTween.FadeFrom(bg, iTween.Hash("a", 0, "time", 2,"delay", 1));



	// "Loading." has 8 characters; the fourth added dot makes 11, over 10, so the text resets.
	InvokeRepeating ("loadingprogress", 1f, 0.5f);
	}

	// Update is called once per frame
	void Update () {

			transform.Rotate (Vector3.back * 3);



	}

	void loadingprogress(){
		loadingTxt.text = loadingTxt.text + ".";
		if(loadingTxt.text.Length>10){
			loadingTxt.text = "Loading.";
		}
	}
}
