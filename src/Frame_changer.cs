using UnityEngine;

public class Frame_changer : MonoBehaviour {
	 

	ENUM.MineralId id;

    public UILabel label_name;
    public UISprite sprite_main;
    public UILabel label_afChangedAmount;
    public UILabel label_neededVibranum;

    int viberanumNum; // the number of needed vibranum. 
    int changedNum;   // the number of changed mineral.

    Cargo cargo;

    

    public void setMineral(ENUM.MineralId id)
    {
        this.id = id;

        // set name.
        label_name.text = ShopOfCargo.getKoreaNameOfMineral(id);
        // set sprite.
        sprite_main.spriteName = id.ToString();

        //declare tempAmount.
        float tempAmount = ShopOfCargo.getInstance().getAmountOneVibranumToMineral(id);

        //determine viberanumNum, changedNum
        if (tempAmount < 1)
        {
            // For a rate below 1, the label shows how much vibranium buys one mineral. The 1.0001
            // keeps float error from truncating one short: a rate of 0.2 gives 5.0005, which
            // becomes 5 and not 4.
            viberanumNum = (int)(1.0001f / tempAmount);
            changedNum = 1;
        }
        else
        {
            viberanumNum = 1;
            // For a rate of 1 or more, the fraction is dropped, so a rate of 2.7 is shown as 2
            // minerals per vibranium.
            changedNum = (int)(tempAmount);

        }

        // put changedNum value to label.
        label_afChangedAmount.text = changedNum.ToString();
        // put viberanumNum value to label.
        label_neededVibranum.text = viberanumNum.ToString();


    }


    //sell viberanum to specific mineral.
    public void change()
    {
        // The rounded numbers above are display only. The exchange itself is done by ShopOfCargo.
        ShopOfCargo.getInstance().ChangeVibranumToMineral(this.cargo, this.id);
    }

	// Use this for initialization
	void Start () {
        this.cargo = Cargo.getInstance();
	}
	
 

}
