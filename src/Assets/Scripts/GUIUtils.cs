/*
 * Resizes a named GUITexture so that its on-screen size scales with screen width while keeping its
 * own aspect ratio. FindAndFit chains four helpers that pass intermediate results through static
 * fields. The helpers must run in the order FindAndFit calls them, since each one reads the field
 * the previous one wrote.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {

	static float zval;
	static float xval;
	static float xdashval;
	static float ydashval;

	public static float buttonwidth =0;
	public static float buttonheight =0;
	public static float pageres =0;
	public static float minscreen =0;

	static void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	static void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth*minscreen/pageres;
	}
	static void ydashfun(float minscreen , float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	static void zfun()
	{
		zval = xval*ydashval;
	}


	public static GUITexture FindAndFit(string buttonName)
	{
		float defx = 1280.0f;
		float defy = 480.0f;
		
		GUITexture guiB = GameObject.Find(buttonName).guiTexture;
		float xb = guiB.gameObject.guiTexture.pixelInset.width;
		float yb = guiB.gameObject.guiTexture.pixelInset.height;
		
		xfun (xb,yb);
		xdashfun(xb,defx,defy);
		ydashfun(defy,xdashval);
		zfun ();
		
		// Both width and height come out as the original inset size times Screen.width/1280. For
		// example, a 256x128 inset on a 1920-wide screen becomes 384x192.
		guiB.pixelInset = new Rect(0,0, Screen.width / ydashval, Screen.width / zval);
		
		return guiB;
	}
	 
}
