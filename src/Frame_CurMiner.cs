/*
 * Shows the miner now in use (name, speed, sprite), the hired count and the hire cost, and lets
 * the player hire one more. After a successful hire it asks the parent Panel_Miner to refresh, and
 * that refresh runs this Async again.
 */
using UnityEngine;

public class Frame_CurMiner : MonoBehaviour {

    public UILabel label_name;
    public UILabel label_power;
    public UILabel lable_employeeNumber;
    public UILabel lable_hireCost;

    public UISprite sprite_main;

    public Panel_Miner parent;
	// Use this for initialization
	void Start () 
	{
        this.Async();
	}

    public void Async()
    {
        ENUM.MinerId id = MinerManagement.getInstance().getCurMinerId();
         
        label_name.text = ShopOfMiner.getInstance().getMinerNameOfKorea(id);
        label_power.text = ShopOfMiner.getInstance().getMinerSpeed(id).ToString();
        lable_employeeNumber.text = ShopOfMiner.getInstance().getHiredMinerNumber().ToString() + string.Empty;
        lable_hireCost.text = ShopOfMiner.getInstance().getHireCost().ToString();

        // The sprite is looked up by the enum member's name, so each MinerId needs an atlas sprite
        // with the same name.
        sprite_main.spriteName = id.ToString();

        // At the hire limit the cost label shows MAX instead of a price.
        if (ShopOfMiner.getInstance().getHiredMinerNumber() == ShopOfMiner.maxHire)
        {
            lable_hireCost.text = "MAX";
            
        }
        
    }

    public void Hire()
    {
         // The panel refreshes only when Hire returns true, so a failed hire leaves every label as
         // it was.
         if (ShopOfMiner.getInstance().Hire(Cargo.getInstance(),MinerManagement.getInstance()))
                this.parent.Async();
    }
      
}
