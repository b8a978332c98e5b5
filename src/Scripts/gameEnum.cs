/*
 * Holds static string constants in one place so other scripts can share the same key text without
 * needing an instance of this component.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {

	public static string Score = "archeryscore";
	public static string LevelsUnlocked = "archerylocks";
	public static string Truck2UnLocked = "bow2buy";
	public static string Truck3UnLocked = "bow3buy";
	public static string Truck4UnLocked = "bow4buy";
	public static string Truck5UnLocked = "bow5buy";
	public static string NoAds = "NoAds";
	
	// Use this for initialization
	void Start () {
	
	}
}
