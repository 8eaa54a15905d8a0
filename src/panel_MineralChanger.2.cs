/*
 * Shows a craft button and its vibranium cost for the mineral changer until it is crafted.
 */
using UnityEngine;

public class panel_MineralChanger : MonoBehaviour {

    public GameObject btn_craft;

    public UILabel label_needVibranum;

	// Use this for initialization
	void Start () {
        this.Async();
	}

    public void upgrade()
    {
        UFOShop.getInstance().upgrade_Stuff(Cargo.getInstance(), ENUM.UFO_Stuff.MineralChanger);
        this.Async();
    }

    private void Async()
    {
        // Any nonzero level hides the craft button. The cost label is updated only while the level
        // is 0.
        if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.MineralChanger) != 0)
        {
            this.btn_craft.SetActive(false);
            return;
        }


    
        this.label_needVibranum.text = "x"+UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.MineralChanger).ToString();

    }
}
