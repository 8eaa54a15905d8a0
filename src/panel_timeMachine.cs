/*
 * Displays and upgrades the Timemachine item through UFOShop, paying from Cargo. Start and upgrade
 * refresh the labels via Async, so they follow the level after each attempt.
 */
using UnityEngine;

public class panel_timeMachine : MonoBehaviour {
	public UILabel power;
	public UILabel neededVibranum;
	public UILabel label_btn;
	// Use this for initialization
	void Start () {
		this.Async ();
	}

	public void upgrade(){
		UFOShop.getInstance ().upgrade_Stuff (Cargo.getInstance(), ENUM.UFO_Stuff.Timemachine);
		this.Async ();
	}

	/// <summary>
	/// There are three cases. Level 0 shows the cost and Craft, level at max shows MAX, and other
	/// levels show the cost and Upgrade. The percent is cast to int and so truncates: 0.257 becomes
	/// 25%.
	/// </summary>
	void Async(){
		if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.Timemachine)==0){
			this.power.text = string.Empty;
			this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.Timemachine);
			this.label_btn.text = "Craft";
		} else if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.Timemachine)>=UFOShop.getInstance().getUpgradeLevelMax (ENUM.UFO_Stuff.Timemachine)) { //max
			this.neededVibranum.text = "MAX";
			this.power.text = "Amount:" + ((int)(UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Timemachine)*100)).ToString() + "%";
			
		}else {
			this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.Timemachine);
			this.label_btn.text = "Upgrade";
			this.power.text = "Amount:" + ((int)(UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Timemachine)*100)).ToString()+ "%";
		}
	}
}
