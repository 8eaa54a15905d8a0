/*
 * Shows the Amplifier's craft or upgrade state from UFOShop. At level 0 it shows only the cost and
 * a craft caption. Below the maximum level it shows the cost, the amplification percentage and the
 * drill power before and after amplifying. At the maximum level it shows MAX.
 */
using UnityEngine;

public class panel_Amplifier : MonoBehaviour {

    public UILabel power;
    public UILabel neededVibranum;
    public UILabel label_btn;

    public UILabel label_curDrillpower;
    public UILabel label_amplifierdDrillpower;

	/// <summary>
	/// On first activation OnEnable runs before Start, so Async runs twice. Later activations
	/// refresh through OnEnable only.
	/// </summary>
	void OnEnable () {
        this.Async();
	}


    void Start()
    {
        this.Async();
    }

	public void upgrade()
    {
        UFOShop.getInstance().upgrade_Stuff(Cargo.getInstance(), ENUM.UFO_Stuff.Amplifier);
        // Async runs after every attempt and reads the level again from UFOShop.
        this.Async();
    }

    void Async()
    {
        if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.Amplifier) == 0)
        {
            this.power.text = string.Empty;
            this.label_curDrillpower.text = string.Empty;
            this.label_amplifierdDrillpower.text = string.Empty;
            this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.Amplifier).ToString();
            this.label_btn.text = "Craft";

        }
        else
        {
            if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.Amplifier) >=
                UFOShop.getInstance().getUpgradeLevelMax(ENUM.UFO_Stuff.Amplifier))
            {
                // label_btn is not set here, so it keeps whatever caption it had before.
                this.neededVibranum.text = "MAX";
                this.power.text = "Amp Amount" + ((int)(UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Amplifier) * 100.0f)).ToString() + "%";
                this.label_curDrillpower.text = "Current Power:" + Drill.getInstance().getCurPower().ToString();
                // With getPower at 1.5 and current power at 1000, power reads Amp Amount150% and
                // the amplified power is 1500. The product is truncated when cast to ulong.
                this.label_amplifierdDrillpower.text = "Amp Power:" + ((ulong)(UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Amplifier) * Drill.getInstance().getCurPower())).ToString();
            }
            else
            {
                this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.Amplifier).ToString();
                this.label_btn.text = "Upgrade";
                this.power.text = "Amp Amount" + ((int)(UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Amplifier) * 100.0f)).ToString() + "%";

                this.label_curDrillpower.text = "Current Power:" + Drill.getInstance().getCurPower().ToString();
                this.label_amplifierdDrillpower.text = "Amp Power:" + ((ulong)(UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Amplifier) * Drill.getInstance().getCurPower())).ToString();


            }
        }
         
    }
}
