/*
 * Shows the name, power and sprite of the currently equipped drill. They are filled on Start and
 * again whenever Async is called.
 */
using UnityEngine;

public class Frame_CurDrillProfile : MonoBehaviour {
	public UILabel label_name;
	public UILabel label_power;
	public UISprite sprite_main;
	
	
	// Use this for initialization
	void Start () {
		Async();
	}
	
	public void Async(){
		ENUM.DrillId curDrillId = Drill.getInstance().getCurDrillId();
		
		label_name.text = ShopOfDrill.getInstance().getDrillNameOfKorea(curDrillId);
		label_power.text = ShopOfDrill.getInstance().getDrillPower(curDrillId).ToString();
		
		sprite_main.spriteName = curDrillId.ToString();
	}
	
	
}
