/*
 * Displays and upgrades the TradeLicense item through UFOShop, paying from Cargo. Start and
 * upgrade refresh the labels via Async, so they match the level after each attempt.
 */
using UnityEngine;

public class panel_tradeLicense : MonoBehaviour {
	public UILabel power;
	public UILabel neededVibranum;
	public UILabel label_btn;
	// Use this for initialization
	void Start () {
		this.Async ();
	}

	public void upgrade(){
		UFOShop.getInstance ().upgrade_Stuff (Cargo.getInstance(), ENUM.UFO_Stuff.TradeLicense);
		this.Async ();
	}

	/// <summary>
	/// This uses the same three cases as the other UFO item panels, keyed on level 0, the maximum
	/// and everything else. Power here is a multiplier cast to int, so 2.9 is shown as x2.
	/// </summary>
	void Async(){
		if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.TradeLicense)==0){
			this.power.text = string.Empty;
			this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.TradeLicense);
			this.label_btn.text = "Craft";
		} else if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.TradeLicense)>=UFOShop.getInstance().getUpgradeLevelMax (ENUM.UFO_Stuff.TradeLicense)) { //max
			this.neededVibranum.text = "MAX";
			this.power.text = "x" + ((int)UFOShop.getInstance().getPower(ENUM.UFO_Stuff.TradeLicense)).ToString();
			
		}else {
			this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.TradeLicense);
			this.label_btn.text = "Upgrade";
			this.power.text = "x" + ((int)UFOShop.getInstance().getPower(ENUM.UFO_Stuff.TradeLicense)).ToString();
		}
	}
}
