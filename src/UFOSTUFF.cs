/*
 * Base for UFO shop items. UFOShop keys item objects by stuffName and calls asycWithUFOShop after
 * each upgrade.
 */
using UnityEngine;

public abstract class UFOSTUFF : MonoBehaviour {
	public ENUM.UFO_Stuff stuffName;
	public abstract void asycWithUFOShop();
}
