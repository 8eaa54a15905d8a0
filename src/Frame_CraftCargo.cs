/*
 * One row of the cargo craft list. setFrame stores the cargo id and parent Panel_Cargo, fills the
 * name, mineral requirements, unlock cost, capacity and star row, and calls setState to show the
 * lock, unlock or use panel for the purchase state. Unlock, Craft and eauipCargo act through
 * ShopOfCargo or Cargo, then call parent.Async, which reaches Async on every row through
 * Panel_CargoCraft. Start caches the Cargo singleton that Unlock and Craft pass on.
 */
using UnityEngine;

public class Frame_CraftCargo : MonoBehaviour {

	public UILabel lable_name;
	public UISprite[] sprite_mineral;
	public UILabel[] lable_MineralNeeded;
	public UILabel lable_UnlockCost;

	public UISprite sprite_main;
	public UILabel lable_maxCapacity;
	public GameObject	panel_lock, panel_unlock, panel_use;
	public UIGrid grid_star;
	public UISprite prefab_star;

	/// <summary>
	/// Set only by setFrame; until then it holds the enum default, 0.
	/// </summary>
	private ENUM.CargoId id;	
	
	/// <summary>
	/// Filled in Start; Unlock and Craft pass it to the shop.
	/// </summary>
	private Cargo cargo;
	private Panel_Cargo parent;
	
	public GameObject btn_equip;
	public GameObject label_use;
	public UISprite sprite_main2;
	public GameObject panel_base;
	
	/* FUNCTION */
	public void	Unlock()
	{
		// The Unlock state is applied here only when the shop reports success, but parent.Async
		// runs either way and resyncs every row and the profile.
		if( ShopOfCargo.getInstance().unLock( id , cargo ) )
			setState(ENUM.StateOfPurchase.Unlock);
		
		parent.Async();
		
	}
		
	public void	Craft()
	{
		if( ShopOfCargo.getInstance().craft( id , cargo ) )
		{
			setState(ENUM.StateOfPurchase.Have);
		}
		
		parent.Async();
		
	}
	public void  Async()
	{
		setState( ShopOfCargo.getInstance().getCargoPurchaseState(id) );
		
	}
	void Start () {
	
		cargo = Cargo.getInstance();
	}
	 
	/// <summary>
	/// Equips without checking the purchase state; parent.Async then reruns setState on every row,
	/// so the in-use labels follow the new cargo.
	/// </summary>
	public void eauipCargo(){
		Cargo.getInstance().equipCargo( id );
			
		
		SoundManager.getInstance().playSoundOnShop( SoundManager.SOUND.craft );
		parent.Async();
	}
	
	/* ACTION */
	public void setFrame( ENUM.StateOfPurchase purchaseState , ENUM.CargoId id, Panel_Cargo _parent)
	{
		
		parent = _parent;
		this.id = id;
		
		
		sprite_main.spriteName = id.ToString();
		sprite_main2.spriteName = id.ToString();
		
		setState( purchaseState );
		
		lable_name.text = ShopOfCargo.getInstance ().getNameOfKorea (id);
		
		
		int counter = 0;
		// Mineral index 0 is skipped. Each non-zero table entry fills the next free slot, so a
		// cargo needing only minerals 2 and 5 shows them in slots 0 and 1.
		for (int i = 1 ; i < (int)ENUM.MineralId.Last ; i++) {
			if(ShopOfCargo.TABLE_CRAFT[(int) (id), i] != 0 )
			{	
				sprite_mineral[counter].spriteName = ((ENUM.MineralId) i).ToString() ;
				lable_MineralNeeded[counter].text = ShopOfCargo.TABLE_CRAFT[(int) (id), i].ToString();
				counter++;
			} //end if
		}
		
		// The slot arrays are expected to hold four entries; slots left unused by the scan above
		// are hidden.
		for(int i=counter; i< 4 ; i++){
			sprite_mineral[i].gameObject.SetActive(false);
			lable_MineralNeeded[i].gameObject.SetActive(false);
		
		}

		lable_UnlockCost.text = ShopOfCargo.getInstance().getCargo_UnlockCost(id).ToString("N0");
		lable_maxCapacity.text = ShopOfCargo.getInstance().getCargo_MaxCapacity (id).ToString();
		
		
		// The star count equals the id's numeric value, so id 3 gets three stars. Each call to
		// setFrame appends new stars.
		for ( int i = 0 ; i <(int) id ; i++) {
			NGUITools.AddChild( grid_star.gameObject, prefab_star.gameObject );
			grid_star.Reposition();
		}
		
	}
	
	private void setState( ENUM.StateOfPurchase state)
	{
		
		// panel_base is shown for every state.
		panel_base.SetActive(true);
		
		if (state == ENUM.StateOfPurchase.Lock) {
			// A locked cargo shows no picture, which overrides the sprite name setFrame just set.
			sprite_main.spriteName = string.Empty;
			panel_unlock.SetActive(false);
			panel_lock.SetActive(true);
			panel_use.SetActive(false);
		} 
		else if(state == ENUM.StateOfPurchase.Unlock)
		{
			
			sprite_main.spriteName = id.ToString();
			panel_unlock.SetActive(true);
			panel_lock.SetActive(false);
			panel_use.SetActive(false);
			
		}else if( state == ENUM.StateOfPurchase.Have)
		{
			sprite_main.spriteName = id.ToString(); 
			panel_unlock.SetActive(false);
			panel_lock.SetActive(false);
			panel_use.SetActive(true);
			
			
			
			// The check uses enum order. The current cargo and every lower id show the in-use
			// label; only higher ids get the equip button.
			if(Cargo.getInstance().getCurCargo() >= id){
				this.label_use.SetActive(true);
				btn_equip.SetActive(false);
				}
			else{
					this.label_use.SetActive(false);
					btn_equip.SetActive(true);
				}
			
		}
		
		
	}
}
