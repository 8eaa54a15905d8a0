/*
 * Shows the MoneyCollector's craft or upgrade state from UFOShop and refreshes it in Start and
 * after each upgrade attempt. Once crafted it also shows a button that moves the camera to the
 * collector. At the maximum level the cost label reads MAX.
 */
using UnityEngine;

public class panel_MoneyCollector : MonoBehaviour {

    public UILabel power;
    public UILabel neededVibranum;
    public UILabel label_btn;
    public GameObject btn_camMove;

	// Use this for initialization
	void Start () {

        this.Async();

	}

    public void upgrade()
    {
        UFOShop.getInstance().upgrade_Stuff(Cargo.getInstance(), ENUM.UFO_Stuff.MoneyCollector);
        this.Async();
    }

    public void moveCameraPoint()
    {
        // Only the collector's vertical position is passed, so the camera moves along y only.
        Scrolling.getInstance().setPoisitionForce(MoneyCollector.getInstance().gameObject.transform.position.y);
    }

    private void Async()
    {
        // At level 0 the speed is blank and the camera button is hidden, since there is no
        // collector to move to yet.
        if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.MoneyCollector) == 0)
        {
            this.power.text = string.Empty;
            this.btn_camMove.SetActive(false);
            this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.MoneyCollector).ToString();
            this.label_btn.text = "제작하기";

        }
        else
        {
            this.btn_camMove.SetActive(true);
            if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.MoneyCollector) >= 
                UFOShop.getInstance().getUpgradeLevelMax(ENUM.UFO_Stuff.MoneyCollector))
            {
                this.neededVibranum.text = "MAX";
                // N1 gives one decimal with group separators, so a power of 2.5 is shown as 2.5.
                // label_btn is not changed at the maximum level.
                this.power.text =  "이동속도" +  UFOShop.getInstance().getPower(ENUM.UFO_Stuff.MoneyCollector).ToString("N1");
            }
            else
            {
                this.neededVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.MoneyCollector).ToString();
                this.label_btn.text = "업그레이드";
                this.power.text = "이동속도" + UFOShop.getInstance().getPower(ENUM.UFO_Stuff.MoneyCollector).ToString("N1");


            }
        }

    }


}
