/*
 * Shows the equipped cargo. Update rewrites the current load every frame, while Async sets the
 * picture, name and maximum capacity from the current cargo id whenever Panel_Cargo.Async runs.
 */
using UnityEngine;

public class Frame_CurCargoProfile : MonoBehaviour {

	public UISprite sprite; 
	public UILabel lable_name;
	public UILabel lable_MaxCapacity;
	public UILabel	lable_CurCapacity;
	
	private Cargo cargo;
	
	// Use this for initialization
	void Start () {
        cargo = Cargo.getInstance();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Relies on cargo being cached in Start. Because the load is read every frame, this label
		// needs no Async call.
		lable_CurCapacity.text = cargo.getCurCapacity().ToString();
	}
	
	public void Async()
	{
		ENUM.CargoId curCargoId = Cargo.getInstance().getCurCargo() ;
	
		sprite.spriteName = curCargoId.ToString();
		lable_name.text = ShopOfCargo.getInstance().getNameOfKorea(curCargoId);
		lable_MaxCapacity.text = ShopOfCargo.getInstance().getCargo_MaxCapacity(curCargoId).ToString();
	}
}
