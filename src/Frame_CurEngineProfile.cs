/*
 * Shows the equipped engine's name, power and sprite, plus a boost label. These are filled on
 * Start and again on each Async call.
 */
using UnityEngine;

public class Frame_CurEngineProfile : MonoBehaviour {
	public UILabel label_name;
	public UILabel label_power;
	public UISprite sprite_main;

	public UILabel label_buster;
	public GameObject buster;

	// Use this for initialization
	void Start () {
		Async();
	}

	public void Async(){
		ENUM.EngineId curEngineId = Drill.getInstance().getCurEngineId();
		
		label_name.text = ShopOfDrill.getInstance().getEngineNameOfKorea(curEngineId);
		label_power.text = ShopOfDrill.getInstance().getEnginePower(curEngineId).ToString();
		
		sprite_main.spriteName = curEngineId.ToString();

		float boost = ShopOfDrill.getInstance().getEngineBuster(curEngineId);
		
		// A boost of exactly 1 hides the boost label. Any other value is shown with one decimal,
		// so 1.5 reads as 1.5.
		if(boost == 1f){
			buster.SetActive(false);
		}else{
			buster.SetActive(true);
			label_buster.text = boost.ToString("N1");
		}
	}
}
