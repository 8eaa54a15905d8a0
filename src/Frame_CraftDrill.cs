/*
 * One drill row in the drill shop. setFrame fills the names, mineral needs, cost, explanation,
 * power and stars, and setState toggles the panels by purchase state. Unlock updates only this
 * row, while Craft resyncs the parent Panel_Drill only on success. eauipDrill treats ids from
 * SwordDrill_swear up as set parts that need the matching fan, drill and engine all owned and
 * equips the three together. A plain drill first reverts any equipped set part to its basic
 * version.
 */
using UnityEngine;

public class Frame_CraftDrill : MonoBehaviour {

	public UILabel lable_name;
	public UISprite[] sprite_mineral;
	public UILabel[] lable_MineralNeeded;
	public UILabel lable_UnlockCost;
	public UILabel label_explain;
	
	public UISprite sprite_main;
	public UILabel	lable_power;
	public GameObject	panel_lock,  panel_unlock, panel_use;
	public UIGrid grid_star;

	public UISprite prefab_star;
	
	/// <summary>
	/// Set by setFrame; Unlock, Craft and setState all read it.
	/// </summary>
	private ENUM.DrillId id;	
	
	private Cargo	cargo;
	private Panel_Drill parent;	
	
	public GameObject btn_equip , label_use;
	public UILabel lable_name2 , lable_name3;
	public UISprite sprite_main2;
	
	/* FUNCTION */
	public void	Unlock()
	{
		// Only this row changes on unlock; unlike the cargo row, the parent is not asked to
		// resync.
		if( ShopOfDrill.getInstance().unLockDrill( id , cargo ) )
			setState(ENUM.StateOfPurchase.Unlock);
	}
		
	public void	Craft()
	{
		// A failed craft leaves the UI untouched; on success parent.Async refreshes every row.
		if( ShopOfDrill.getInstance().craftDrill( id , cargo , Drill.getInstance() ) ) // if possible craft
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
		setState( ShopOfDrill.getInstance().getDrillPurchaseState(id) );
		
	}
	
	/* ACTION */
	public void setFrame( ENUM.StateOfPurchase purchaseState , ENUM.DrillId id, Panel_Drill _parent)
	{
		parent = _parent;
		this.id = id;
		
	
		sprite_main.spriteName = id.ToString();
		sprite_main2.spriteName = id.ToString();
		
		setState( purchaseState );
		
		lable_name.text = ShopOfDrill.getInstance ().getDrillNameOfKorea (id);
		lable_name2.text = ShopOfDrill.getInstance ().getDrillNameOfKorea (id);
		lable_name3.text = ShopOfDrill.getInstance ().getDrillNameOfKorea (id);
		
		
		int counter = 0;
		// This is the same compacting scan as the cargo row, run against TABLE_CRAFT_DRILL;
		// non-zero entries fill slots from 0 upward.
		for (int i = 1 ; i < (int)ENUM.MineralId.Last ; i++) {
			if(ShopOfDrill.TABLE_CRAFT_DRILL[(int) (id), i] != 0 )
			{	
				sprite_mineral[counter].spriteName = ((ENUM.MineralId) i).ToString() ;
				lable_MineralNeeded[counter].text = ShopOfDrill.TABLE_CRAFT_DRILL[(int) (id), i].ToString();
				counter++;
			} //end if
		}
		
		for(int i=counter; i< 4 ; i++){
			sprite_mineral[i].gameObject.SetActive(false);
			lable_MineralNeeded[i].gameObject.SetActive(false);
		
		}
		
		lable_UnlockCost.text = ShopOfDrill.getInstance().getDrillUnlockCost(id).ToString("N0");
		label_explain.text = ShopOfDrill.getInstance().getDrillExplain(id);
		lable_power.text = ShopOfDrill.getInstance().getDrillPower(id).ToString();
		
		// One star is added per unit of the id's numeric value, with the grid repositioned after
		// each one.
		for ( int i = 0 ; i <(int) id ; i++) {
			NGUITools.AddChild( grid_star.gameObject, prefab_star.gameObject );
			
			grid_star.Reposition();
		}
		
		
		
		this.id = id;
		
	}
	
	public void eauipDrill(){
		
		// Ids from SwordDrill_swear upward are set parts whose names hold a suffix after an
		// underscore; the matching drill, fan and engine share it. Enum.Parse throws if any of the
		// three names is missing.
		if(id >= ENUM.DrillId.SwordDrill_swear)
		{
			string str = id.ToString();
			// pattern[1] is the text after the first underscore. For example, SwordDrill_swear
			// gives "swear", from which SwordFan_swear and SwordEngine_swear are built.
			string []pattern = str.Split (new char[]{'_'});
			
			string temp_id = pattern[1];
		
			string searchId_Drill =   "SwordDrill_" + temp_id;
			string searchId_Fan =  "SwordFan_" + temp_id;
			string searchId_Engine = "SwordEngine_"	+ temp_id;
			Debug.Log (temp_id);
			ENUM.FanId fanId = (ENUM.FanId) System.Enum.Parse( typeof (ENUM.FanId) , searchId_Fan );
			ENUM.DrillId drillId = (ENUM.DrillId) System.Enum.Parse( typeof (ENUM.DrillId) , searchId_Drill);
			ENUM.EngineId engineId = (ENUM.EngineId) System.Enum.Parse( typeof (ENUM.EngineId) , searchId_Engine );
			
			ENUM.StateOfPurchase fanState = ShopOfDrill.getInstance().getFanPurchaseState(fanId);
			ENUM.StateOfPurchase drillState = ShopOfDrill.getInstance().getDrillPurchaseState(drillId);
			ENUM.StateOfPurchase engineState = ShopOfDrill.getInstance().getEnginePurchaseState(engineId);
			
			// Equipping happens only when all three parts are owned. The engine goes on first,
			// then the drill, then the fan.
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
			// The else covers only the warning call, so this return runs in both cases and a set
			// drill never reaches the plain-drill path below.
			return;
			
		}
		
		
			
			// The current parts are read before anything changes, so the checks below test what
			// was equipped before this call.
			ENUM.FanId curfanId = Drill.getInstance().getCurFanId();
			ENUM.EngineId curengineId = Drill.getInstance().getCurEngineId();
			ENUM.DrillId curdrillId = Drill.getInstance().getCurDrillId();
			
			// Equipping a plain drill breaks any set: set fans, engines and drills revert to their
			// basic versions first.
			if(curfanId >= ENUM.FanId.SwordFan_swear)
				Drill.getInstance().equipFan(ENUM.FanId.BasicFan);
			if(curengineId >= ENUM.EngineId.SwordEngine_swear)
				Drill.getInstance().equipEngine(ENUM.EngineId.BasicEngine);
			if(curdrillId >= ENUM.DrillId.SwordDrill_swear)
				Drill.getInstance().equipDrill(ENUM.DrillId.BasicDrill);
			
		// This replaces any drill, including the BasicDrill that may have just been equipped
		// above.
		Drill.getInstance().equipDrill( id );
		
		SoundManager.getInstance().playSoundOnShop( SoundManager.SOUND.craft );
		parent.Async();
	}
	
	private void setState( ENUM.StateOfPurchase state)
	{
		
		if (state == ENUM.StateOfPurchase.Lock) {
			sprite_main.spriteName = string.Empty;
			panel_use.SetActive(false);
			panel_unlock.SetActive(false);
			panel_lock.SetActive(true);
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
			
			// Unlike the cargo row, only the exact current drill shows the in-use label.
			if( Drill.getInstance().getCurDrillId() == id)
			{
				btn_equip.SetActive(false);
				label_use.SetActive(true);
			}
			else
			{
				btn_equip.SetActive(true);
				label_use.SetActive(false);
			}
		}
	}
}
