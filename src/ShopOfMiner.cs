/*
 * Sells extra miners and miner-tier upgrades, pricing them from three lookup tables that Awake
 * builds. The hire table is indexed by hire count; the upgrade and speed tables are indexed by the
 * numeric value of a miner id. Awake registers save with FileManager, fills the tables and maps
 * each prefab by its NameTagMiner id string. It then restores minerNum and curMiner from
 * PlayerPrefs unless FileManager reports a first run. Hire and the two upgrade methods charge a
 * Cargo, play a shop sound, then tell a MinerManagement to add a miner or switch to the new tier;
 * only Hire also triggers a full save.
 */
using UnityEngine;
using System.Collections;

public class ShopOfMiner : MonoBehaviour {
	
	static public ShopOfMiner getInstance() {
		return instance;
	}

	/// <summary>
	/// Hire refuses any hire once minerNum reaches this cap of 7.
	/// </summary>
	public  const int maxHire = 7;

	public Panel_Miner panel_miner;
	private ENUM.MinerId curMiner = ENUM.MinerId.BasicMiner;
	private Hashtable minerList = new Hashtable ();
	public GameObject[] prefab_Miners;
	private static ShopOfMiner instance ;
	/// <summary>
	/// Number of miners already hired, 1 on a first run. The price of the next hire is read at
	/// index minerNum+1.
	/// </summary>
	private int minerNum = 1;
	/// <summary>
	/// All three tables have 100 slots, but only the entries filled by the init methods are
	/// nonzero.
	/// </summary>
	private ulong[] TABLE_HIRECOST     = new ulong[100];
	private ulong[] TABLE_UPGRADECOST  = new ulong[100];
	private float[] TABLE_MINERSPEED   = new  float[100];

	#region saveload
	public void save() {
		PlayerPrefs.SetInt ("minerNum_shop", minerNum);
		PlayerPrefs.SetInt ("curMinerId_shop", (int)curMiner);
	}
	private void load() {
		if (FileManager.isFirst ())
			return;
		minerNum = PlayerPrefs.GetInt ("minerNum_shop");
		curMiner = (ENUM.MinerId)PlayerPrefs.GetInt ("curMinerId_shop");
	}
	#endregion

	#region function
	/**
	 * getCurMiner
	 */
	public ENUM.MinerId getCurMiner() {
		return curMiner;
	}

	/**
	 * getHiredMinerNumber
	 */
	public int getHiredMinerNumber() {
		return minerNum;
	}

    /**
	 * getHireCost
	 */
	public ulong getHireCost(){
		// Reads the same slot Hire charges. Example: with minerNum 3 the result is
		// TABLE_HIRECOST[4] = 200000/10 = 20000.
		return TABLE_HIRECOST[minerNum+1];
	}

	public string getMinerNameOfKorea(ENUM.MinerId id){
		// The lookup key is the enum name, matching how setHashTable built the table. An id with
		// no prefab gives null, and GetComponent then throws a NullReferenceException.
		GameObject temp = (GameObject) minerList [id.ToString ()];
		return temp.GetComponent<NameTagMiner> ().NameOfKorea;
	}

	/**
	 * getUpgradeCost
	 */
	public ulong getUpgradeCost(ENUM.MinerId id) {
		return TABLE_UPGRADECOST [(int)id];
	}

	/**
	 * getMinerSpeed
	 */
	public float getMinerSpeed(ENUM.MinerId id) {
		return TABLE_MINERSPEED [(int)id];
	}

	/**
	 * getMinerPrefab
	 */
	public GameObject getMinerPrefab(ENUM.MinerId id) {
		return (GameObject)minerList[id.ToString()];
	}

    /**
	 * Hire
	 */
	 public bool Hire(Cargo cargo, MinerManagement minerManager) {
		// The cap is checked before any money is taken, so a full crew costs nothing.
		if (minerNum>= maxHire) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}
		// When moneyDecrease returns false, this method changes no state of its own and only plays
		// the fail sound.
		if (cargo.moneyDecrease(TABLE_HIRECOST[minerNum+1]) == false){
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}

		// The count rises only after a successful charge, so the next call prices the following
		// slot. Example: after hiring at minerNum 3 for 20000, the next hire reads index 5, which
		// is 550000.
		++minerNum; 
		minerManager.addMiner();
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.money);
		FileManager.getInstance().save();
		return true;
	}

	/**
	 * upgradeMiner
	 */
	public bool UpgradeMiner(Cargo cargo, MinerManagement minerManager) {
		// The price is the table entry for the id one above curMiner, so each upgrade pays for the
		// tier it moves to.
		if (cargo.moneyDecrease(TABLE_UPGRADECOST[(int)curMiner+1]) == false){
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.money);
		// Enum arithmetic steps to the next numeric id. MinerManagement then receives the new
		// tier.
		curMiner = curMiner+1;
		minerManager.changeMiner(curMiner);
		
		return true;
	}

	/**
	 * upgradeMiner_AS_Vibera
	 */
	public bool UpgradeMiner_AS_Vibera(Cargo cargo, MinerManagement minerManager) {
		// Same price entry as UpgradeMiner, but it is counted in Viberanum units and checked
		// against the cargo amount before anything is removed.
		if (cargo.getMineralAmount(ENUM.MineralId.Viberanum) < TABLE_UPGRADECOST[(int)curMiner+1]){
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}
		// Removal happens only after the amount check has passed.
		cargo.unloadMineral(ENUM.MineralId.Viberanum, TABLE_UPGRADECOST[(int)curMiner+1]);
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
		curMiner = curMiner+1;
		minerManager.changeMiner(curMiner);

		return true;
	}
	#endregion

	/*
	강제로 Start보다 먼저 실행되도록!! Awake에서 인스턴스 초기화
	*/
	
	#region
	private void Awake() {
		// The instance is set first so other objects can reach the shop from their Start methods.
		instance = this;
		FileManager.getInstance ().addSaveFucns (save);
		init_MinerSpeedTable();
		init_costHireTable();
		init_CostUpgradeTable();
		setHashTable();
		// load runs last, so saved values overwrite the defaults set in the field initialisers.
		load ();
	}
	#endregion

	/*
	*****************명령대행자****************
	외부에서 리소스[][들을]  불러넣어줘 객체지향 방식
	*/
	#region	내부 함수	
	private void setHashTable(){
		// Hashtable.Add throws an ArgumentException if two prefabs carry the same id.
		for (int i = 0; i < prefab_Miners.Length; i++)			
			minerList.Add (prefab_Miners[i].GetComponent<NameTagMiner>().id.ToString(),prefab_Miners[i]);
	}
	private void init_MinerSpeedTable(){
		TABLE_MINERSPEED[(int)ENUM.MinerId.BasicMiner] = 1.0f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.Shovel] = 1.5f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.GoldenHammer] = 2f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.Drill] = 3.5f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.GreyDrill] = 4f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.SmallExcavator] = 4.5f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.LagerExcavator] = 5f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.SuperMiner] = 5.5f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.Cyborg] = 6f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.Alien] = 6.5f;
		TABLE_MINERSPEED[(int)ENUM.MinerId.Demon] = 7f;
	}
	
	/// <summary>
	/// Hire only reads indexes 2 to 7, because minerNum is between 1 and 6 whenever a hire
	/// succeeds.
	/// </summary>
	private void init_costHireTable() {
		TABLE_HIRECOST[0 ] = 200;
		TABLE_HIRECOST[1 ] = 200;
		TABLE_HIRECOST[2 ] = 200;
		TABLE_HIRECOST[3 ] = 5000;
		TABLE_HIRECOST[4 ] = 200000/10;
		TABLE_HIRECOST[5 ] = 550000;
		TABLE_HIRECOST[6 ] = 2000000;
		TABLE_HIRECOST[7 ] = 10000000;
		TABLE_HIRECOST[8 ] = 650000;
		TABLE_HIRECOST[9 ] = 4200000;
		TABLE_HIRECOST[10] = 13500000;
		
	}
	
	/// <summary>
	/// Both the money upgrade and the Viberanum upgrade read their prices from these entries.
	/// </summary>
	private void init_CostUpgradeTable() {
		TABLE_UPGRADECOST[(int)ENUM.MinerId.BasicMiner] = 0;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.Shovel] = 10000000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.GoldenHammer] = 50000000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.Drill] = 200000000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.GreyDrill] = 1000000000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.SmallExcavator] = 6000000000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.LagerExcavator] = 40000000000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.SuperMiner] = 5000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.Cyborg] = 7000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.Alien] = 8000;
		TABLE_UPGRADECOST[(int)ENUM.MinerId.Demon] = 9000;
	}
	#endregion
}
