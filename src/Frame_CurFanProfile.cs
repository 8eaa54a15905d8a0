/*
 * Shows the name, power and sprite of the currently equipped fan. They are filled on Start and
 * again whenever Async is called.
 */
using UnityEngine;

public class Frame_CurFanProfile : MonoBehaviour {

	public UILabel label_name;
	public UILabel label_power;
	public UISprite sprite_main;
	
	
	// Use this for initialization
	void Start () {
		Async();
	}

	public void Async(){
		ENUM.FanId curFanId = Drill.getInstance().getCurFanId();
		
		label_name.text = ShopOfDrill.getInstance().getFanNameOfKorea(curFanId);
		label_power.text = ShopOfDrill.getInstance().getFanPower(curFanId).ToString();

		sprite_main.spriteName = curFanId.ToString();
	}

	
}
