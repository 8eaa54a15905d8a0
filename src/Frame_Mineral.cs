/*
 * One mineral row in the sell list. setMineral fixes the id and caches the unit price, Update
 * shows the held amount and its total value each frame, and sell either opens the confirm dialog
 * or sells directly.
 */
using UnityEngine;

public class Frame_Mineral : MonoBehaviour {
	
	private ENUM.MineralId id;
	public UILabel label_name;
	public UISprite sprite_main;
	
	public UILabel label_curAmount;
	public UILabel label_curCost;
	
	
	private Cargo cargo;
	private ulong cost;
	
	public void setMineral(ENUM.MineralId id)
	{
		this.id = id;
		
		label_name.text = ShopOfCargo.getKoreaNameOfMineral(id);
		sprite_main.spriteName = id.ToString();
                
		// The price is read once here. For example, 12 units at a cost of 50 display 600 until
		// setMineral runs again.
		cost = ShopOfCargo.getInstance().getMineralCost(id);
		
	}
	
	// Update is called once per frame
	void Update () {
		ulong amount = cargo.getMineralAmount(id);
		
		label_curAmount.text = amount.ToString();
		// The total is amount times the cached cost, computed as a ulong.
		label_curCost.text = (amount*cost).ToString();
	}
	
	public void sell() {
		// A zero amount does nothing in either branch. When isMineralSafe is set, the sale goes
		// through panel_confirm instead of selling at once.
		if (UIparent.getInstance ().isMineralSafe && cargo.getMineralAmount(id) != 0) {
			panel_confirm.getInstance().openUI(id);
		}
		else if(cargo.getMineralAmount(id) != 0)
			 {
			ShopOfCargo.getInstance().sellMineral(id , cargo);
		}
	
	}
	// Use this for initialization
	void Start () {
        cargo = Cargo.getInstance();
	} 
}
