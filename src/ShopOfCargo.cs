/*
 * Runs the cargo shop: it sells minerals for money, lets the player unlock containers, crafts
 * unlocked containers from minerals, and trades Viberanum for other minerals. Awake registers save
 * with FileManager, fills the price, capacity, unlock-cost, recipe, name and conversion tables,
 * and indexes the container prefabs. It then calls load, which can overwrite the default purchase
 * states. Each purchase state is kept in one array indexed by CargoId. unLock, craft and save
 * write that array, and unLock and craft trigger a save through FileManager. Other scripts reach
 * the shop through the static instance set in Awake.
 */
using UnityEngine;
using System.Collections;

public class ShopOfCargo : MonoBehaviour {
	
	static ShopOfCargo instance;
	
	public GameObject[] prefab_Cargos;
	/// <summary>
	/// Recipe grid: rows are CargoId, columns are MineralId, and each value is the amount of that
	/// mineral one craft consumes. It is static, so every ShopOfCargo shares it, and entries left
	/// unset stay 0.
	/// </summary>
	public static ulong[,] TABLE_CRAFT = new ulong[100,100];
	 /// <summary>
	 /// One purchase state per CargoId. Entries start at the enum's zero value until Awake or load
	 /// sets them.
	 /// </summary>
	 ENUM.StateOfPurchase[] Cargo_PurchaseState = new ENUM.StateOfPurchase[100];
	
	 /// <summary>
	 /// Maps a CargoId's ToString() name to its prefab, and is filled once by setHashTable.
	 /// </summary>
	 Hashtable CargoList = new Hashtable();
	
	 ulong[] TABLE_CAPACITY = new ulong[50];
	 ulong[] TABLE_MINERALCOST = new ulong[100];
	 float[] TABLE_VIBRANUMTOMINERAL = new float[100];
	 ulong[] TABLE_UNLOCKCOST = new ulong[100];
	
	/// <summary>
	/// Static display names per MineralId. Entries are null until some ShopOfCargo has run Awake.
	/// </summary>
	public static string[] mineralKoreaName = new string[100];
	
	public ENUM.StateOfPurchase getCargoPurchaseState(ENUM.CargoId id) {
		return Cargo_PurchaseState[(int)id];	
	}
	
	public ulong getCargo_MaxCapacity(ENUM.CargoId id) {
		return(TABLE_CAPACITY[(int) id]);
	}
	
	public ulong getCargo_UnlockCost(ENUM.CargoId id) {
		return TABLE_UNLOCKCOST[(int)id];
	}
	
	public GameObject getCargo(ENUM.CargoId id) {
	
		// If no prefab was registered under this id, the Hashtable lookup gives null before
		// Instantiate is reached.
		return Instantiate((GameObject)CargoList[id.ToString()])as GameObject;
	}
	
	public string getNameOfKorea(ENUM.CargoId id) {
		GameObject temp = (GameObject)CargoList[id.ToString()];
		return temp.GetComponent<NameTagCargo>().NameOfKorea;
	}
	
	public ulong getMineralCost(ENUM.MineralId id) {
		return TABLE_MINERALCOST[(int)id];
	}
	
	/// <summary>
	/// The whole stock of the mineral is unloaded, and the money paid is the unit price times what
	/// unloadMineral returns, times the trade license power. For example, 10 Gold at 16 each with
	/// power 2 pays 320.
	/// </summary>
	public void sellMineral(ENUM.MineralId id,Cargo cargo) {
		
		ulong sold = cargo.unloadMineral(id,cargo.getMineralAmount(id));
		// sold is unsigned, so this fires only when nothing was unloaded.
		if(sold <= 0) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return;
		}
		
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.money);
		// Without a TradeLicense instance the multiplier stays 1.
		ulong power = 1;
		if(TradeLicense.getInstance() != null) {
			power = (ulong)TradeLicense.getInstance().getPower();
		}
		cargo.moneyIncrease((TABLE_MINERALCOST[(int)id] * sold)* power);
	}
	
	/// <summary>
	/// Money is taken first. The state only becomes Unlock, and a save is only made, if
	/// moneyDecrease returns true.
	/// </summary>
	public bool unLock(ENUM.CargoId id ,Cargo cargo) {
		if(!cargo.moneyDecrease(TABLE_UNLOCKCOST[(int)id])){
			
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			
			return false;
		}
		
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.money);
		Cargo_PurchaseState[(int)id] = ENUM.StateOfPurchase.Unlock;
		FileManager.getInstance().save();
		return true;	
	}
	
	/// <summary>
	/// Only a container in the Unlock state can be crafted. One already in Have fails here like one
	/// still locked.
	/// </summary>
	public bool craft(ENUM.CargoId id,Cargo cargo) {
	
		if(Cargo_PurchaseState[(int)id] != ENUM.StateOfPurchase.Unlock){
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
		
			return false;
		}
		
		// All recipe amounts are checked before any are removed, so a short mineral fails the
		// craft without consuming the others. Id 0, the "none" mineral, is skipped.
		// Minerals a recipe doesn't list hold 0 and always pass.
		for(int i=1;i<(int)ENUM.MineralId.Last;i++) {
			if(cargo.getMineralAmount((ENUM.MineralId)i) <TABLE_CRAFT[(int)id,i]) {
				SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
				
				return false;
			}
		}
		for(int i=1;i<(int)ENUM.MineralId.Last;i++) {
			cargo.unloadMineral((ENUM.MineralId)i, TABLE_CRAFT[(int)id,i]);
		}
		
		// After crafting, the state goes from Unlock to Have, the container is equipped on the
		// cargo, and everything is saved.
		Cargo_PurchaseState[(int)id] = ENUM.StateOfPurchase.Have;
		
		cargo.equipCargo(id);
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
		FileManager.getInstance().save();
		return true;
	}
	
	/// <summary>
	/// Trades Viberanum for one batch of another mineral. The table rate is mineral gained per
	/// Viberanum, and it is split into a whole-number pair of costs.
	/// </summary>
	public bool ChangeVibranumToMineral (Cargo cargo,ENUM.MineralId id) {
		float amount = getAmountOneVibranumToMineral(id);
	
		int rateVibranum;
		int rateMineral;

		// A rate below 1 means several Viberanum buy one mineral. Obsidian at 0.5 gives
		// rateVibranum 2 and rateMineral 1. A rate of 1 or more buys that many of the mineral with
		// one Viberanum, so Gold at 1000 gives 1000 Gold. The int casts truncate fractions.
		if(amount < 1) {
			
			rateVibranum = (int)(1/amount);
			rateMineral = 1;
		}
		else {
			
			rateVibranum = 1;
			rateMineral = (int)(amount);
		}
		
		// Capacity is checked against the incoming mineral before any Viberanum is removed.
		if(cargo.getCurCapacity() + rateMineral > cargo.getMaxCapacity()) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			
			return false;
		}
		
		
		
		if(cargo.getMineralAmount(ENUM.MineralId.Viberanum) < (ulong)rateVibranum) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}
		
		Debug.Log(rateVibranum);
		Debug.Log(amount);
		// Nothing is changed until both checks pass. Unlike craft and unLock, this path makes no
		// save.
		cargo.unloadMineral(ENUM.MineralId.Viberanum,(ulong)rateVibranum);
		
		cargo.loadMineral(id,(ulong)rateMineral);
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
		
		return true;
		
	}
	
	public float getAmountOneVibranumToMineral(ENUM.MineralId id) {
		return(TABLE_VIBRANUMTOMINERAL[(int)id]);
	}
	
	/// <summary>
	/// Every container id is persisted, under keys "cargoPurchase_shop0".."cargoPurchase_shop11".
	/// load reads the same keys, so the two loops must stay in step.
	/// </summary>
	public void save() {
		for(int i=0;i<(int)ENUM.CargoId.Last;i++) {
			PlayerPrefs.SetInt("cargoPurchase_shop" + i.ToString(),(int)Cargo_PurchaseState[i]);
		}
	}
	
	/// <summary>
	/// If FileManager.isFirst() returns true, nothing is read and the defaults set in Awake stay.
	/// Otherwise every CargoId is overwritten, including BOX_SMALL. PlayerPrefs.GetInt returns 0
	/// for a missing key, so an unsaved id gets the enum's zero value.
	/// </summary>
	void load() {
		if(FileManager.isFirst()){
			return;
		}
		for(int i=0;i<(int)ENUM.CargoId.Last;i++) {
			Cargo_PurchaseState[i] = (ENUM.StateOfPurchase)PlayerPrefs.GetInt("cargoPurchase_shop"+ i.ToString());
		}
	}
	
	/// <summary>
	/// The order matters. Tables and the prefab index are built before load, and BOX_SMALL is set
	/// to Have before load so that a saved value can replace it.
	/// </summary>
	void Awake() {
	
		FileManager.getInstance().addSaveFucns(save);
	
		instance = this;
		
		
		Cargo_PurchaseState[(int)ENUM.CargoId.BOX_SMALL] = ENUM.StateOfPurchase.Have;
		
		init_costMineral();
		init_costUnlockTable();
		init_craftTable();
		init_capacity();
		init_MineralKoreaName();
		init_vibranumToMineral();
		
		setHashTable();
		
		load();
	}
	
	public static ShopOfCargo getInstance() {
		return instance;
	}
	
	/// <summary>
	/// Each prefab needs a NameTagCargo component, and the key comes from that component's id.
	/// Hashtable.Add throws if two prefabs share an id.
	/// </summary>
	void setHashTable() {
		
		int len = prefab_Cargos.Length;
		for(int i=0;i<len;i++) {
			CargoList.Add(prefab_Cargos[i].GetComponent<NameTagCargo>().id.ToString(),prefab_Cargos[i]);
		}
	
	}
	
	/// <summary>
	/// Values are minerals gained per Viberanum. Minerals not listed, including Viberanum itself,
	/// keep 0.
	/// </summary>
	void  init_vibranumToMineral () {
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Coal]=10000;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Copper]=5000;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Silver]=3000;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Gold]=1000;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Platinum]=800;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Diamond]=300;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Coltan]=100;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Painite]=50;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.BlackOpal]=5;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.RedDiamond]=1;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Obsidian]=0.5f;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Californium]=0.2f;
		
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Uranium238]=40;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Uranium235]=10;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Uranium234]=2;
		
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Plutonium1]=30;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Plutonium2]=5;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Plutonium3]=0.5f;
		
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Polonium1]=20;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Polonium2]=1;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Polonium3]=0.2f;
		
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Einsteinium1]=30;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Einsteinium2]=1;
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Einsteinium3]=0.1f;
		
		TABLE_VIBRANUMTOMINERAL[(int)ENUM.MineralId.Unobtainium]=0.1f;
		
	}
	
	/// <summary>
	/// The array holds 50 slots, so every CargoId cast to int must stay below 50.
	/// </summary>
	void init_capacity() {
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_SMALL] = 1000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_BASIC] = 5000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_LARGE] = 30000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_PRO] = 250000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_ADVANCED] = 500000;

		
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_MEGA] = 1000000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_EXTREME] = 2000000;

	
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_TERERA] = 5000000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_PETA] = 10000000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_EXA] = 25000000;
		TABLE_CAPACITY[(int)ENUM.CargoId.BOX_ZETTA] = 50000000;
	}
	
	/// <summary>
	/// Unit sale prices read by sellMineral. Unlisted minerals keep 0 and earn nothing.
	/// </summary>
	void init_costMineral() {
		TABLE_MINERALCOST[(int)ENUM.MineralId.Coal] =1;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Copper] = 2;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Silver] = 4;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Gold] = 16;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Platinum] = 32;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Diamond] = 64;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Coltan] = 250;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Painite] = 500;
		TABLE_MINERALCOST[(int)ENUM.MineralId.BlackOpal] = 1000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.RedDiamond] = 5000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Obsidian] = 10000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Californium] = 50000;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Uranium238] = 100;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Uranium235] = 2000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Uranium234] = 50000;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Plutonium1] = 1000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Plutonium2] = 20000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Plutonium3] = 500000;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Polonium1] = 5000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Polonium2] = 200000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Polonium3] = 50000000;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Einsteinium1] = 5000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Einsteinium2] = 200000;
		TABLE_MINERALCOST[(int)ENUM.MineralId.Einsteinium3] = 50000000;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Viberanum] = 5000;
		
		TABLE_MINERALCOST[(int)ENUM.MineralId.Unobtainium] = 6000;
	}
	
	/// <summary>
	/// The higher costs exceed the int range, which the ulong table holds.
	/// </summary>
	void init_costUnlockTable() {
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_SMALL] =100;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_BASIC] = 1600;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_LARGE] = 20000;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_PRO] = 350000;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_ADVANCED] = 3500000;
		
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_MEGA] = 35000000;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_EXTREME] = 350000000;
		
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_TERERA] = 3500000000;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_PETA] = 35000000000;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_EXA] = 500000000000;
		TABLE_UNLOCKCOST[(int)ENUM.CargoId.BOX_ZETTA] = 10000000000000;	
	}
	
	
	/// <summary>
	/// The none id is answered directly and never reaches the array.
	/// </summary>
	public static string getKoreaNameOfMineral(ENUM.MineralId id) {
		
		if(id==ENUM.MineralId.none)
			return "none";
		return mineralKoreaName[(int)id];
	}
	
	void init_MineralKoreaName() {
		mineralKoreaName[(int)ENUM.MineralId.Coal] = "Coal";
		mineralKoreaName[(int)ENUM.MineralId.Copper] = "Copper";
		mineralKoreaName[(int)ENUM.MineralId.Silver] = "Silver";
		mineralKoreaName[(int)ENUM.MineralId.Gold] = "Gold";
		mineralKoreaName[(int)ENUM.MineralId.Platinum] = "Platinum";
		mineralKoreaName[(int)ENUM.MineralId.Diamond] = "Diamond";
		mineralKoreaName[(int)ENUM.MineralId.Coltan] = "Coltan";
		mineralKoreaName[(int)ENUM.MineralId.Painite] = "Painite";
		mineralKoreaName[(int)ENUM.MineralId.BlackOpal] = "BlackOpal";
		mineralKoreaName[(int)ENUM.MineralId.RedDiamond] = "RedDiamond";
		mineralKoreaName[(int)ENUM.MineralId.Obsidian] = "Obsidian";
		mineralKoreaName[(int)ENUM.MineralId.Californium] = "Californium";
		mineralKoreaName[(int)ENUM.MineralId.Uranium238] = "Uranium238";
		mineralKoreaName[(int)ENUM.MineralId.Uranium235] = "Uranium235";
		mineralKoreaName[(int)ENUM.MineralId.Uranium234] = "Uranium234";
		mineralKoreaName[(int)ENUM.MineralId.Plutonium1] = "Plutonium1";
		mineralKoreaName[(int)ENUM.MineralId.Plutonium2] = "Plutonium2";
		mineralKoreaName[(int)ENUM.MineralId.Plutonium3] = "Plutonium3";
		mineralKoreaName[(int)ENUM.MineralId.Polonium1] = "Polonium1";
		mineralKoreaName[(int)ENUM.MineralId.Polonium2] = "Polonium2";
		mineralKoreaName[(int)ENUM.MineralId.Polonium3] = "Polonium3";
		mineralKoreaName[(int)ENUM.MineralId.Einsteinium1] = "Einsteinium1";
		mineralKoreaName[(int)ENUM.MineralId.Einsteinium2] = "Einsteinium2";
		mineralKoreaName[(int)ENUM.MineralId.Einsteinium3] = "Einsteinium3";
		mineralKoreaName[(int)ENUM.MineralId.Viberanum] = "Viberanium";
		mineralKoreaName[(int)ENUM.MineralId.Unobtainium] = "Unobtainium";
		
	}
	
	
	/// <summary>
	/// Containers with no row here, such as BOX_SMALL, need no minerals to craft.
	/// </summary>
	void init_craftTable() {
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_BASIC,(int)ENUM.MineralId.Gold] = 4;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_BASIC,(int)ENUM.MineralId.Silver] = 4;
	
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_LARGE,(int)ENUM.MineralId.Gold] = 40;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_LARGE,(int)ENUM.MineralId.Platinum] = 2;
	
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_PRO,(int)ENUM.MineralId.Gold] = 500;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_PRO,(int)ENUM.MineralId.Platinum] = 200;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_PRO,(int)ENUM.MineralId.Diamond] = 20;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_PRO,(int)ENUM.MineralId.Uranium238] = 10;
	
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_ADVANCED,(int)ENUM.MineralId.Gold] = 5000;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_ADVANCED,(int)ENUM.MineralId.Platinum] = 1000;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_ADVANCED,(int)ENUM.MineralId.Diamond] = 200;
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_MEGA,(int)ENUM.MineralId.Diamond] = 50000;
	
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_EXTREME,(int)ENUM.MineralId.Uranium238] = 2000;
	
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_TERERA,(int)ENUM.MineralId.Platinum] = 500;
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_PETA,(int)ENUM.MineralId.Painite] = 10000;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_PETA,(int)ENUM.MineralId.Polonium1] = 500;
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_EXA,(int)ENUM.MineralId.Polonium1] = 10000;
	
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_ZETTA,(int)ENUM.MineralId.BlackOpal] = 100000;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_ZETTA,(int)ENUM.MineralId.RedDiamond] = 1000;
	TABLE_CRAFT[(int)ENUM.CargoId.BOX_ZETTA,(int)ENUM.MineralId.Polonium1] = 50000;
	}
	
	
}
