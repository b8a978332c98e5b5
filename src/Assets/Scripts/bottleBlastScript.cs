/*
 * Turns arrow hits on breakable targets into score. An object named jar, Group001 or fan that is
 * struck by an object named "arr(Clone)" spawns a blast effect, removes the arrow from
 * GameController.Arrows, and adds 500 points, one coin and one jar to the counters. It then places
 * a shared score popup for the current level and tweens it upward. Start must run before any
 * collision, because it looks up the popup, its TextMesh, the level's coin anchor and the sound
 * controller by name. The static fields are shared by every instance of the script.
 */
using UnityEngine;
using System.Collections;

public class bottleBlastScript : MonoBehaviour
{

		GameObject blast;
		/// <summary>
		/// Set to true on every arrow hit on a jar or Group001; nothing here resets it.
		/// </summary>
		public static bool zombieDie = false;
		ParticleSystem pemit;
		Vector3 arrowCamDist = new Vector3 (-0.1f, -0.25f, 10);
		/// <summary>
		/// Each instance's Start assigns the same named scene object, so all targets move one
		/// shared popup.
		/// </summary>
		public static GameObject scoreobj;
		public static GameObject CoinsPos;
		TextMesh textDisplay;
		bool iscoll;
		float distance;
		soundcontroller sc;
		void  Start ()
		{
				scoreobj = GameObject.Find ("ScoreClip");
				Transform msgTransform = scoreobj.transform.FindChild ("Score"); 
				textDisplay = msgTransform.gameObject.GetComponent<TextMesh> ();
				CoinsPos=GameObject.Find("CoinsPos");

				sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		}


	
		void  OnCollisionEnter (Collision coll)
		{

		// For these names the hit sound plays on any collision, but scoring happens only when the
		// collider is an arrow.
		if (gameObject.transform.name == "jar" || gameObject.transform.name == "Group001") {
						sc.playArrowHitSound();
						if (coll.gameObject.name == "arr(Clone)") {
								// The effect is placed at the arrow's position and removed 3
								// seconds after it spawns.
								GameObject effect = Instantiate (Resources.Load ("bottleBlast_brown1")) as GameObject;
								Destroy (effect, 3);
								effect.transform.position = coll.gameObject.transform.position;
								bottleBlastScript.zombieDie = true;
								Destroy (coll.gameObject);
								// Destroy is deferred to the end of the frame, so the arrow
								// reference is still valid for removal from the list.
								GameController.Arrows.Remove (coll.gameObject);
								DisplayCoinsPos ();
								textDisplay.text = "500";
								GameController.score += 500;
								
								GameController.coinsearned++;
								MoveCoin ();
								GameController.num_jars++;
								iscoll = true;


								// Animated targets not tagged heads play "die" and stay in the
								// scene; their collider is turned off so later arrows pass
								// through, and spline movement stops. Other targets are destroyed.
								// GetChild(0) throws if the target has no child.
								if (transform.GetChild (0).animation != null && this.tag != "heads") {
										transform.GetChild (0).animation.Play ("die");
										GetComponent<BoxCollider> ().enabled = false;
										if (GetComponent<SplineInterpolator> ()) {
												GetComponent<SplineInterpolator> ().enabled = false;
										}
								} else {
										Destroy (this.gameObject);
								}


						}
				}

		// Unlike the jar branch, the fan branch plays its sound only on arrow hits, spawns the
		// effect at the fan itself and always destroys it.
		if (gameObject.transform.name == "fan")
						if (coll.gameObject.name == "arr(Clone)") {
								sc.playArrowHitSound();
								GameObject effect = Instantiate (Resources.Load ("bottleBlast_brown1")) as GameObject;
								Destroy (effect, 3);
				
								effect.transform.position = gameObject.transform.position;
				
								Destroy (coll.gameObject);
								GameController.Arrows.Remove (coll.gameObject);
				
								DisplayCoinsPos ();
								MoveCoin ();
								textDisplay.text = "500";
								GameController.score += 500;
								
								GameController.coinsearned++;
								GameController.num_jars++;
								iscoll = true;
				
								Destroy (this.gameObject);
						}
		}

		void  MoveCoin ()
		{			
				// The popup waits 1.5 s, then rises 200 units over 1.5 s; for example, it goes
				// from y 10 to y 210.
				iTween.MoveTo (scoreobj, iTween.Hash ("y", scoreobj.transform.position.y + 200, "time", 1.5f, "delay",1.5f, "easeType", "easeInQuint")); 
		}

		IEnumerator DisplayCoin ()
		{
				
				yield return new WaitForSeconds(2.0f);
				scoreobj.gameObject.SetActive(true);
		
				

		}

		/// <summary>
		/// Level 2 offsets the popup from this target, levels 3, 6, 7, 8, 10 and 12 use the
		/// CoinsPos anchor, level 5 uses another offset, and all other levels use the target's own
		/// position. For example, on level 2 a target at (100,0,50) puts the popup at (95,0,-20).
		/// </summary>
		public void DisplayCoinsPos ()
		{
				if (GameController.currentLevel == 2) {
						scoreobj.transform.position = transform.position + new Vector3 (-5.0f, 0, -70);
				} else if (GameController.currentLevel == 3 || GameController.currentLevel==8) {
						scoreobj.transform.position = CoinsPos.transform.position;
						Debug.Log("Scocre Pos 888" + scoreobj.transform.position);
				} else if (GameController.currentLevel == 5) {
						scoreobj.transform.position = transform.position + new Vector3 (-25.0f, 10.0f, 0);
				}else if (GameController.currentLevel == 6 || GameController.currentLevel == 7 
										|| GameController.currentLevel == 12 || GameController.currentLevel ==10) {
						scoreobj.transform.position = CoinsPos.transform.position;
				} else {
				scoreobj.transform.position = transform.position;
			
		}

}
	void Update (){}

}
