/*
 * Shows the artificial intelligence item, with a craft button and its vibranium cost until it is
 * crafted, then an on/off toggle.
 */
using UnityEngine;

public class panel_Artificial : MonoBehaviour {

    public GameObject btn_craft;
    public GameObject btn_onoff;
    public UILabel label_onoff;
    public UILabel label_needVibranum;

    /// <summary>
    /// isEnable starts true. Only Switch changes it, and each call flips it, calls off or on, and
    /// swaps the toggle caption.
    /// </summary>
    bool isEnable = true;

	// Use this for initialization
	void Start () {
        this.Async();
	}

    public void upgrade()
    {
        UFOShop.getInstance().upgrade_Stuff(Cargo.getInstance(), ENUM.UFO_Stuff.ArtificialIntelligence);
        this.Async();
    }

    public void Switch()
    {
        if (this.isEnable)
        {
            ArtificialInteligence.getInstance().off();
            this.isEnable = false;
            this.label_onoff.text = "동작하기";

        }
        else
        {
            ArtificialInteligence.getInstance().on();
            this.isEnable = true;
            this.label_onoff.text = "정지하기";
        }
    }

    void Async()
    {
        // Once crafted, the craft button is hidden, the toggle is shown and the cost label is left
        // alone.
        if (UFOShop.getInstance().getUpgradeLevel(ENUM.UFO_Stuff.ArtificialIntelligence) != 0)
        {
            this.btn_craft.SetActive(false);
            this.btn_onoff.SetActive(true);
            return;
        }



       this.label_needVibranum.text = "x" + UFOShop.getInstance().getNeededVibranum(ENUM.UFO_Stuff.ArtificialIntelligence).ToString();

    }
}
