/*
 * Shows one of six child bow models and sets GameController.bowStrength to match the chosen bow.
 * Start first publishes the instance through the static bows field. It then looks up the children
 * named bow1 to bow6. Last, it applies the static currentBow, so a number stored there before the
 * scene starts takes effect at once. Later changes go through switchTo, which other scripts can
 * reach through bows.
 */
using UnityEngine;
	
public class BowSwitcher : MonoBehaviour {

	/// <summary>
	/// Static, so the chosen number survives scene loads; 1 to 6 pick a bow.
	/// </summary>
	public static int currentBow = 1;
	
	/// <summary>
	/// Holds the instance whose Start ran last; it is null until then.
	/// </summary>
	public static BowSwitcher bows;
	
	GameObject bow1;
	GameObject bow2;
	GameObject bow3;
	GameObject bow4;
	GameObject bow5;
	GameObject bow6;
	
	// Use this for initialization
	void Start () {
	
		bows = this;
	
		// Each child must exist under this object with exactly this name, or .gameObject on the
		// null lookup throws.
		bow1 = gameObject.transform.FindChild("bow1").gameObject;
		bow2 = gameObject.transform.FindChild("bow2").gameObject;
		bow3 = gameObject.transform.FindChild("bow3").gameObject;
		bow4 = gameObject.transform.FindChild("bow4").gameObject;
		bow5 = gameObject.transform.FindChild("bow5").gameObject;
		bow6 = gameObject.transform.FindChild("bow6").gameObject;
		
		// This call must come after the lookups, because switchTo reads all six fields.
		switchTo(currentBow);
	}
	
	/// <summary>
	/// Each case enables only that bow's renderer. Strength by number: 1→4000, 2→4200, 3→4500,
	/// 4→4700, 5 and 6→4900.
	/// </summary>
	public void switchTo(int bno)
	{
		if(bno == 1)
		{
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			GameController.bowStrength = 4000;
		}
		else if(bno == 2)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = true;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			GameController.bowStrength = 4200;
		}
		else if(bno == 3)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = true;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			GameController.bowStrength = 4500;
		}
		else if(bno == 4)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = true;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = false;
			GameController.bowStrength = 4700;
		}
		else if(bno == 5)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = true;
			bow6.renderer.enabled = false;
			GameController.bowStrength = 4900;
		}
		else if(bno == 6)
		{
			bow1.renderer.enabled = false;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			bow6.renderer.enabled = true;
			GameController.bowStrength = 4900;
		}
		else
		{
			// Any other number, such as 0 or 7, shows bow1 and sets 5000. bow6's renderer is left
			// as it was.
			bow1.renderer.enabled = true;
			bow2.renderer.enabled = false;
			bow3.renderer.enabled = false;
			bow4.renderer.enabled = false;
			bow5.renderer.enabled = false;
			GameController.bowStrength = 5000;
		}
		
	}
}
