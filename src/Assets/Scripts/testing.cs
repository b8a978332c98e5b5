/*
 * Swaps between the main camera and the one named "Camera" on each left click, except while the
 * more-games view shows; the main camera starts active.
 */
using UnityEngine;

public class testing : MonoBehaviour
{
		Camera cam2, cam1;
		bool tst;
		void  Start ()
		{
				cam2 = GameObject.Find ("Camera").camera;
				cam1 = Camera.main;
				cam2.enabled = tst;
				Camera.main.enabled = !tst;
		}
		
		void  Update ()
		{
		
				if (Input.GetMouseButtonDown (0)&& !WebViewTest.ismoreGamesShowing) {
						
						cam2.enabled = !tst;
						cam1.enabled = tst;
		
						tst = !tst;
				}
		
		}
}
