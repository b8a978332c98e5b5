/*
 * Scores arrow hits on a target and drives the camera close-up. When an arrow clone collides,
 * OnCollisionEnter pins it to the target and disables the collider so no further hit is taken. It
 * then starts the FallDown animation, scores the hit by its distance from the centre, shows the
 * score on ScoreClip, floats it upward and updates GameController's counters. Update spawns a
 * blast on the frame after a hit and moves the camera to campoint when the flying arrow is near.
 * It also restarts the first child's animation while it is not hit.
 */
using UnityEngine;
using System.Collections;

public class TargetAimScript : MonoBehaviour {
    
    private Vector3 arrowCamDist = new Vector3(0.1f, 0.25f, 6);
    
    private float distance;
    private GameObject innerobj;
    private GameObject scoreobj;
    private GameObject CoinsPos;
    private TextMesh textDisplay;
    private bool iscoll = false;
    private float dist_from_center;
    private GameObject effect;
    private bool blastready= false;
	int timer =0;
	// Use this for initialization
	void Start () {
		
        scoreobj = GameObject.Find("ScoreClip");
        Transform msgTransform = scoreobj.transform.FindChild("Score");
        textDisplay = msgTransform.gameObject.GetComponent<TextMesh>();
        // Needs a sibling named campoint under the same parent.
        campoint = transform.parent.FindChild("campoint").gameObject;
        CoinsPos = GameObject.Find("CoinsPos");
		sc =  GameObject.Find("soundclipps").GetComponent<soundcontroller>();
	}
	soundcontroller sc;
	void OnCollisionEnter(Collision coll){
		
		 
        
        if(coll.gameObject.name == "arr(Clone)"){
            // The blast is created in Update rather than here.
            blastready= true;
            Destroy(coll.gameObject.rigidbody);
            // Dropped from GameController.Arrows since it now belongs to this target.
            GameController.Arrows.Remove(coll.gameObject);
            transform.parent.GetComponent<Animator>().SetBool("FallDown",true);
            coll.gameObject.transform.parent = this.transform;
            collider.enabled = false;
            // Centre and arrow are both placed 1.5 units in front of the target, so the distance
            // measured lies only across its face, in x and y.
            Vector3 targcenter = new Vector3(transform.position.x, transform.position.y, transform.position.z -1.5f);
            coll.gameObject.transform.position = new Vector3(coll.gameObject.transform.position.x, coll.gameObject.transform.position.y, transform.position.z -1.5f);
            
            Vector3 dist1 = targcenter - coll.gameObject.transform.position;
			dist_from_center = dist1.magnitude;
            textDisplay.text = calculateScore(dist_from_center);
            
            Vector3 dir = transform.position - Camera.main.transform.position;
            dir.Normalize();
            // Placement of the score display varies by level. Levels 2, 5 and 6 use fixed offsets,
            // levels 8, 12 and 13 use the CoinsPos marker, and every other level uses the target
            // itself.
            if (GameController.currentLevel == 2){
                scoreobj.transform.position = transform.position + new Vector3(-5f,0f,-70f);
            }else if(GameController.currentLevel == 5){
                scoreobj.transform.position = transform.position + new Vector3(-50f, 25f, 0f);	
            }else if(GameController.currentLevel == 6){
                scoreobj.transform.position = transform.position + new Vector3(-55f, 12f, 0f);
            }else if(GameController.currentLevel == 8 || GameController.currentLevel == 12 || GameController.currentLevel == 13){
                scoreobj.transform.position = CoinsPos.transform.position;
            }else {
                scoreobj.transform.position = transform.position ;
            }
            MoveCoin();
			
			
			
            iscoll = true;
            GameController.num_targets += 1;
            // Adds the displayed, rounded score.
            GameController.num_targets_score += int.Parse(textDisplay.text);
            GameController.coinsearned++;
            // Non-head targets play die on their first child if it has an Animation, which also
            // stops the idle loop in Update; heads are removed 0.1 s later.
            if(tag != "heads"){
                if(transform.GetChild(0).animation!=null){
					lukhaaZombieHit = true;
					
                    transform.GetChild(0).animation.Play("die");
					
                }
            }else{
                Destroy(gameObject,0.1f);
            }
        }
    }
    private bool lukhaaZombieHit = false;
	void MoveCoin(){
		 
		 // Floats the display 200 units up over 1.8 s after a 1.5 s pause, accelerating with
		 // easeInQuint.
		 iTween.MoveTo(scoreobj,iTween.Hash("y",scoreobj.transform.position.y+ 200,"time",1.8f,"delay",1.5f, "easeType", "easeInQuint"));
	
	}
	
	
	
	/// <summary>
	/// Waits 0.3 s, puts the score display 10 units left of this object, then floats it up.
	/// </summary>
	IEnumerator showcoin (){
		Debug.Log("showcoin");
		yield return new WaitForSeconds(.3f);
		scoreobj.transform.position = gameObject.transform.position +new Vector3(-10f, 0f, 0f);
		MoveCoin();
	}
    private string calculateScore(float gotscore)
    {
        // Score falls 200 points per unit from the centre and is clamped at zero. A hit 1.5 units
        // out scores 1000 - 300 = 700, and anything 5 or more units out scores 0. The running
        // total gets the value truncated to int, while the returned text is rounded.
        gotscore = 1000f - (gotscore * 200);
        if (gotscore < 0)
        {
            gotscore = 0;
        }
        GameController.score += (int)gotscore;
        return Mathf.Round(gotscore).ToString();
    }
    GameObject campoint;
    
	// Update is called once per frame
	void Update () {
        // Consumes the flag set by a hit, so the effect and hit sound happen once; heads use a
        // different prefab.
        if (blastready){
		if(tag!="heads")
			effect = Instantiate(Resources.Load("bottleBlast_brown")) as GameObject;	
		else
			effect = Instantiate(Resources.Load("bottleBlast_brown1")) as GameObject;	
			effect.transform.position = this.transform.position;
			blastready = false;
			sc.playArrowHitSound();
		}
        // The camera moves only while the shot arrow is flying and this target is not yet hit.
        // Once the arrow is within 15 units it jumps to campoint and looks at the target, except
        // on level 8 and for the object named Goal_steady.
        if(GameController.shootArrow != null && iscoll == false && gameObject.name!="Goal_steady"){
            Vector3 endPos = transform.position;
            Vector3 arrowpos = GameController.shootArrow.transform.position;
            
            Vector3 dist = endPos - arrowpos;
            distance = dist.magnitude;
            if (distance < 15 && GameController.currentLevel!=8){
                    Camera.main.transform.LookAt(transform.position);
                    Camera.main.transform.position = campoint.transform.position; 
				
            }
        }
		if(tag!="heads"){
			// For non-head targets the first child must have an Animation. Whenever it stops and
			// the target was not hit, lukhaaZombie1 restarts idle and lukhaaZombie2 restarts
			// attack2.
			if(!transform.GetChild(0).animation.isPlaying && !lukhaaZombieHit){
				if(transform.GetChild(0).gameObject.name=="lukhaaZombie1"){
					transform.GetChild(0).animation.Play("idle");
				}else if(transform.GetChild(0).gameObject.name=="lukhaaZombie2"){
					transform.GetChild(0).animation.Play("attack2");
				}
			}
			
		}
		 
		 
		
	}
}
