/*
 * Displays and upgrades the AmplifierOfDrillBoundary item through the UFOShop singleton, paying
 * from the Cargo singleton. Start and upgrade both call Async, so the labels always show the level
 * read after the latest upgrade attempt.
 */
using UnityEngine;

public class panel_amplifierboundary : MonoBehaviour {
	public UILabel power;
	public UILabel neededVibranum;
	public UILabel label_btn;
	// Use this for initialization
	void Start () {
		this.Async ();
	}

	public void upgrade(){
		UFOShop.getInstance ().upgrade_Stuff (Cargo.getInstance(), ENUM.UFO_Stuff.AmplifierOfDrillBoundary);
		this.Async ();
	}

	/// <summary>
	/// Level 0 shows the cost, the craft caption and an empty power label. A level at or above the
	/// maximum shows MAX and the power. Any other level shows the cost, the upgrade caption and the
	/// power. Power is shown as a percent with N0, which rounds, so 0.256 becomes 26%.
	/// </summary>
	void Async(){
		if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.AmplifierOfDrillBoundary)==0){
			this.power.text = string.Empty;
			this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.AmplifierOfDrillBoundary);
			this.label_btn.text = "제작하기";
		} else if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.AmplifierOfDrillBoundary)>=UFOShop.getInstance().getUpgradeLevelMax (ENUM.UFO_Stuff.AmplifierOfDrillBoundary)) { //max
			this.neededVibranum.text = "MAX";
			this.power.text = "충격 전달량" + (UFOShop.getInstance().getPower(ENUM.UFO_Stuff.AmplifierOfDrillBoundary) * 100).ToString("N0") + "%";

		}else {
			this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.AmplifierOfDrillBoundary);
			this.label_btn.text = "업그레이드";
			this.power.text = "충격 전달량" + (UFOShop.getInstance().getPower(ENUM.UFO_Stuff.AmplifierOfDrillBoundary) * 100).ToString("N0") + "%";
		}
	}
}
