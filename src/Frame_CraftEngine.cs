/*
 * One engine row, filled from ShopOfDrill's engine tables. Unlock updates only this row, and Craft
 * resyncs the parent Panel_Drill only on success. eauipDrill equips an engine. For set engines it
 * builds the matching drill and fan names from the suffix and equips all three only when each is
 * owned; otherwise it shows the warning. A plain engine first reverts any equipped set fan, engine
 * or drill to its basic part.
 */
using UnityEngine;





/// <summary>
/// One engine row; same flow as the drill row, but set engines start one id lower.
/// </summary>
public class Frame_CraftEngine : MonoBehaviour {

	public UILabel lable_name;
	public UISprite[] sprite_mineral;
	public UILabel[] lable_MineralNeeded;
	public UILabel lable_UnlockCost;
	
	public UISprite sprite_main;
	public UILabel lable_power , label_explain;
	public GameObject	panel_lock,  panel_unlock, panel_use;
	public UIGrid grid_star;
	
	public UISprite prefab_star;
	
	
	/// <summary>
	/// Set by setFrame; unset rows use the enum default, 0.
	/// </summary>
	private ENUM.EngineId id;	
	
	private Cargo	cargo;
	private Panel_Drill parent;	
	
	public GameObject btn_equip , label_use;
	
	public UISprite sprite_main2;
	
	/* FUNCTION */
	public void	Unlock()
	{
		// Unlocking updates only this row; parent.Async is not called here.
		if( ShopOfDrill.getInstance().unLockEngine( id , cargo ) )
			setState(ENUM.StateOfPurchase.Unlock);
	}
		
	public void	Craft()
	{
		// The parent resync runs only when the craft succeeds.
		if( ShopOfDrill.getInstance().craftEngine( id , cargo , Drill.getInstance() ) ) // if possible craft
		{
			setState(ENUM.StateOfPurchase.Have);
			parent.Async();
		}
	}
	void Start()
	{
		cargo = Cargo.getInstance();
	}
	public void  Async()
	{
		setState( ShopOfDrill.getInstance().getEnginePurchaseState(id) );
		
	}

	/* ACTION */
	public void setFrame( ENUM.StateOfPurchase purchaseState , ENUM.EngineId id, Panel_Drill _parent)
	{
		parent = _parent;
		this.id = id;
		
		
		sprite_main.spriteName = id.ToString();
		sprite_main2.spriteName = id.ToString();
		
		setState( purchaseState );
		
		lable_name.text = ShopOfDrill.getInstance ().getEngineNameOfKorea (id);
		
		
		int counter = 0;
		for (int i = 1 ; i < (int)ENUM.MineralId.Last ; i++) {
			if(ShopOfDrill.TABLE_CRAFT_ENGINE[(int) (id), i] != 0 )
			{	
				// Each used slot is reactivated here, so a slot hidden by an earlier setFrame call
				// becomes visible again when this id needs it.
				sprite_mineral[counter].gameObject.SetActive(true);
				sprite_mineral[counter].spriteName = ((ENUM.MineralId) i).ToString() ;
				lable_MineralNeeded[counter].text = ShopOfDrill.TABLE_CRAFT_ENGINE[(int) (id), i].ToString();
				counter++;
			} //end if
		}
		
		for(int i=counter; i< 4 ; i++){
			sprite_mineral[i].gameObject.SetActive(false);
			lable_MineralNeeded[i].gameObject.SetActive(false);
		
		}
		
		lable_UnlockCost.text = ShopOfDrill.getInstance().getEngineUnlockCost(id).ToString("N0");
		label_explain.text = ShopOfDrill.getInstance().getEngineExplain(id);
		lable_power.text = ShopOfDrill.getInstance().getEnginePower(id).ToString();

		// The star count equals the id's numeric value.
		for ( int i = 0 ; i <(int) id ; i++) {
			NGUITools.AddChild( grid_star.gameObject, prefab_star.gameObject );
			
			grid_star.Reposition();
		}

		
		this.id = id;
	}
	
	public void eauipDrill(){
	
	
		// Set engines start at SwordEngine_swear, one id below set drills and fans.
		if(id >= ENUM.EngineId.SwordEngine_swear)
		{
			
			string str = id.ToString();
			string []pattern = str.Split (new char[]{'_'});
			
			// The suffix after the first underscore picks the set. For example, SwordEngine_swear
			// gives "swear".
			string temp_id = pattern[1];
		
			string searchId_Drill =   "SwordDrill_" + temp_id;
			string searchId_Fan =  "SwordFan_" + temp_id;
			string searchId_Engine = "SwordEngine_"	+ temp_id;
			
		
			ENUM.FanId fanId = (ENUM.FanId) System.Enum.Parse( typeof (ENUM.FanId) , searchId_Fan );
			ENUM.DrillId drillId = (ENUM.DrillId) System.Enum.Parse( typeof (ENUM.DrillId) , searchId_Drill);
			ENUM.EngineId engineId = (ENUM.EngineId) System.Enum.Parse( typeof (ENUM.EngineId) , searchId_Engine );
			
			ENUM.StateOfPurchase fanState = ShopOfDrill.getInstance().getFanPurchaseState(fanId);
			ENUM.StateOfPurchase drillState = ShopOfDrill.getInstance().getDrillPurchaseState(drillId);
			ENUM.StateOfPurchase engineState = ShopOfDrill.getInstance().getEnginePurchaseState(engineId);
			
			// All three parts must be in the Have state before any of them is equipped.
			if( fanState == ENUM.StateOfPurchase.Have && drillState ==ENUM.StateOfPurchase.Have &&engineState ==ENUM.StateOfPurchase.Have )
			{ 
				
				Drill.getInstance().equipEngine( engineId ); 
				Drill.getInstance().equipDrill( drillId); 
				Drill.getInstance().equipFan( fanId ); 
				
				SoundManager.getInstance().playSoundOnShop( SoundManager.SOUND.craft );
				parent.Async();
				}
				else
			Panel_Drill.getInstance().open_gumWarning();
			// This return runs whether or not the set was equipped, because the else covers only
			// the warning.
			return;
			
		}
		
			// A plain engine breaks any set, so equipped set parts are first swapped back to
			// BasicFan, BasicEngine and BasicDrill.
			ENUM.FanId curfanId = Drill.getInstance().getCurFanId();
			ENUM.EngineId curengineId = Drill.getInstance().getCurEngineId();
			ENUM.DrillId curdrillId = Drill.getInstance().getCurDrillId();
			
			if(curfanId >= ENUM.FanId.SwordFan_swear)
				Drill.getInstance().equipFan(ENUM.FanId.BasicFan);
			if(curengineId >= ENUM.EngineId.SwordEngine_swear)
				Drill.getInstance().equipEngine(ENUM.EngineId.BasicEngine);
			if(curdrillId >= ENUM.DrillId.SwordDrill_swear)
				Drill.getInstance().equipDrill(ENUM.DrillId.BasicDrill);
			
		// Only the engine slot takes this id; the fan and drill stay as they are after the revert
		// above.
		Drill.getInstance().equipEngine( id );
		
		
		SoundManager.getInstance().playSoundOnShop( SoundManager.SOUND.craft );
		parent.Async();
	}
	
	private void setState( ENUM.StateOfPurchase state)
	{
		
		if (state == ENUM.StateOfPurchase.Lock) {
			sprite_main.spriteName = string.Empty;
			panel_unlock.SetActive(false);
			panel_lock.SetActive(true);
			panel_use.SetActive(false);
		} else if (state == ENUM.StateOfPurchase.Unlock) {
		
			sprite_main.spriteName = id.ToString();
			panel_unlock.SetActive(true);
			panel_lock.SetActive(false);
			panel_use.SetActive(false);
		} else if (state == ENUM.StateOfPurchase.Have) {
			sprite_main.spriteName = id.ToString(); 
			panel_unlock.SetActive(false);
			panel_lock.SetActive(false);
			panel_use.SetActive(true);
			
			// The in-use label appears only for the exact engine currently equipped.
			if( Drill.getInstance().getCurEngineId() == id)
			{
				label_use.SetActive(true);
				btn_equip.SetActive(false);
			}
			else{
				label_use.SetActive(false);
				btn_equip.SetActive(true);
			}
		}
	}
}
