/*
 * Drives one row of the fan crafting list. setFrame fills the row from ShopOfDrill for one fan id,
 * and setState shows the locked, unlocked or owned panel. Unlock, Craft and eauipDrill change the
 * fan's status through ShopOfDrill or Drill, then redraw this row; Craft and equipping also resync
 * the parent Panel_Drill. Both setFrame and Start must have run before any of these handlers.
 */
using UnityEngine;

public class Frame_CraftFan : MonoBehaviour {

	public UILabel lable_name;
	public UISprite[] sprite_mineral;
	public UILabel[] lable_MineralNeeded;

	public UILabel lable_UnlockCost;

	public UISprite sprite_main;

	public UILabel lable_power;
	public UILabel label_explain;

	public GameObject panel_lock;
	public GameObject panel_unlock;
	public GameObject panel_use;

	public UIGrid grid_star;
	public UISprite prefab_star;

	/// <summary>
	/// The fan this row shows. It is set in setFrame and used by every handler and by setState to
	/// pick sprites.
	/// </summary>
	ENUM.FanId id;

	/// <summary>
	/// Fetched in Start and passed to the shop when unlocking and crafting.
	/// </summary>
	Cargo cargo;
	
	Panel_Drill parent;

	public GameObject btn_equip;
	public GameObject label_use;

	public UISprite sprite_main2;
	

	/// <summary>
	/// The row moves to Unlock only when the shop reports success; on false nothing on screen
	/// changes.
	/// </summary>
	public void Unlock(){
		if(ShopOfDrill.getInstance().unLockFan(id, cargo)){
			setState(ENUM.StateOfPurchase.Unlock);
		}
	}	
	
	public void Craft(){
		if(ShopOfDrill.getInstance().craftFan(id, cargo, Drill.getInstance())){
			setState(ENUM.StateOfPurchase.Have);
			// After a successful craft the whole drill panel is resynced, not only this row.
			parent.Async();
		}
		
	}

	public void Async(){
		setState(ShopOfDrill.getInstance().getFanPurchaseState(id));
	}
	
	void Start () {
		cargo = Cargo.getInstance();
	}

	public void setFrame(ENUM.StateOfPurchase purchaseState, ENUM.FanId id, Panel_Drill _parent){
		parent = _parent;
		
		this.id = id;
		sprite_main.spriteName = id.ToString();
		
		sprite_main2.spriteName = id.ToString();
		
		// setState runs before the name and costs are filled. For a locked fan it blanks
		// sprite_main, while sprite_main2 keeps the fan's sprite.
		setState(purchaseState);
		lable_name.text = ShopOfDrill.getInstance().getFanNameOfKorea(id);
		
		// Each mineral with a nonzero cost goes into the next free slot, and mineral 0 is skipped.
		// For example, costs on minerals 2 and 5 fill slots 0 and 1, and the loop below hides
		// slots 2 and 3.
		int index = 0;
		for(int i=1; i<(int)ENUM.MineralId.Last; ++i){
			if(ShopOfDrill.TABLE_CRAFT_FAN[(int)id,i]!=0){
				sprite_mineral[index].spriteName = ((ENUM.MineralId)i).ToString();
				lable_MineralNeeded[index].text = ShopOfDrill.TABLE_CRAFT_FAN[(int)id,i].ToString();
				index++;
			}
		}
		
		for(int i=index; i<4; ++i){
			sprite_mineral[i].gameObject.SetActive(false);
			lable_MineralNeeded[i].gameObject.SetActive(false);
		}
		
		
		// N0 gives no decimals and adds group separators, so 12000 shows as 12,000 under an
		// English culture.
		lable_UnlockCost.text = ShopOfDrill.getInstance().getFanUnlockCost(id).ToString("N0");
		label_explain.text = ShopOfDrill.getInstance().getFanExplain(id);
		
		lable_power.text = ShopOfDrill.getInstance().getFanPower(id).ToString();
		
		
		// One star is added for each step of the fan's numeric id, so id 3 shows three stars.
		for(int i=0;i<(int)id;++i){
			NGUITools.AddChild(grid_star.gameObject, prefab_star.gameObject);
			grid_star.Reposition();
		}
		this.id = id;
	}


	/// <summary>
	/// Themed fans at or after SwordFan_swear can only be equipped as a full set of drill,
	/// engine and fan sharing the same suffix.
	/// </summary>
	public void eauipDrill(){

		
		if(id >= ENUM.FanId.SwordFan_swear){
			// The theme is the text after the first underscore, so SwordFan_swear maps to
			// SwordDrill_swear and SwordEngine_swear. Enum.Parse throws if a matching drill
			// or engine name does not exist.
			string[] tmps = id.ToString().Split('_');
			string name = tmps[1];
			string drillName = "SwordDrill_"+name;
			string fanName = "SwordFan_"+name;
			string engineName = "SwordEngine_"+name;
			
			Debug.Log(drillName+"  "+fanName +"   "+engineName);
			
			ENUM.FanId tmpFanId = (ENUM.FanId)System.Enum.Parse(typeof(ENUM.FanId), fanName); 
			
			ENUM.DrillId tmpDrillId = (ENUM.DrillId)System.Enum.Parse(typeof(ENUM.DrillId), drillName); 
			
			ENUM.EngineId tmpEngineId = (ENUM.EngineId)System.Enum.Parse(typeof(ENUM.EngineId), engineName); 
			
			ENUM.StateOfPurchase fanState = ShopOfDrill.getInstance().getFanPurchaseState(tmpFanId);
			ENUM.StateOfPurchase drillState = ShopOfDrill.getInstance().getDrillPurchaseState(tmpDrillId);
			ENUM.StateOfPurchase engineState = ShopOfDrill.getInstance().getEnginePurchaseState(tmpEngineId);
			
			if(fanState == ENUM.StateOfPurchase.Have
			   && drillState == ENUM.StateOfPurchase.Have
			   && engineState == ENUM.StateOfPurchase.Have){
				//OK
				Drill.getInstance().equipEngine(tmpEngineId);
				Drill.getInstance().equipDrill(tmpDrillId);
				Drill.getInstance().equipFan(tmpFanId);
				SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
				parent.Async();
				return;
			}else{
				//GUM
				Panel_Drill.getInstance().open_gumWarning();
				return;
			}
		}else{
			
			// Any themed part that is still equipped goes back to its basic version, so a plain
			// fan never sits beside part of a themed set.
			ENUM.FanId fanIdTmp = Drill.getInstance().getCurFanId();
			ENUM.EngineId engineIdTmp = Drill.getInstance().getCurEngineId();
			ENUM.DrillId drillIdTmp = Drill.getInstance().getCurDrillId();
			
			if(fanIdTmp >= ENUM.FanId.SwordFan_swear){
				Drill.getInstance().equipFan(ENUM.FanId.BasicFan);
			}
			
			if(engineIdTmp >= ENUM.EngineId.SwordEngine_swear){
				Drill.getInstance().equipEngine(ENUM.EngineId.BasicEngine);
			}
			
			if(drillIdTmp >= ENUM.DrillId.SwordDrill_swear){
				Drill.getInstance().equipDrill(ENUM.DrillId.BasicDrill);
			}
		}
		
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
		Drill.getInstance().equipFan(id);
		parent.Async();
		
		
		
	}
	
	
	/// <summary>
	/// Lock, Unlock and Have each show exactly one of the three panels. Any other state leaves the
	/// panels as they were.
	/// </summary>
	void setState(ENUM.StateOfPurchase state) {
		if(state == ENUM.StateOfPurchase.Lock){
			
			sprite_main.spriteName = string.Empty;
			
			panel_unlock.SetActive(false);
			panel_lock.SetActive(true);
			panel_use.SetActive(false);
			
		}else if(state == ENUM.StateOfPurchase.Unlock){
			sprite_main.spriteName = id.ToString();
			
			panel_unlock.SetActive(true);
			panel_lock.SetActive(false);
			panel_use.SetActive(false);
		}else if(state == ENUM.StateOfPurchase.Have){
			sprite_main.spriteName = id.ToString();
			
			
			panel_unlock.SetActive(false);
			panel_lock.SetActive(false);
			panel_use.SetActive(true);
			
			// An owned fan that is already equipped shows the in-use label in place of the equip
			// button.
			if(Drill.getInstance().getCurFanId() == id){
				label_use.SetActive(true);
				btn_equip.SetActive(false);
			}else{
				label_use.SetActive(false);
				btn_equip.SetActive(true);
			}
		}
	}
}
