/*
 * Restarts the attached legacy animation whenever it stops, so it loops.
 */
using UnityEngine;

public class crowanimation : MonoBehaviour
{
			
		void  Start ()
		{
		
		}

		
		void  Update ()
		{
				if (animation.isPlaying == false) {
						animation.Play ();
			
						
				}
		}
}
