/*
 * Keeps the level, cost and power settings for the UFO items in a 10×6 float table, with one row
 * per UFO_Stuff value and one column per order entry. Awake registers save, fills the table and
 * maps each stuffs object by its stuffName. Start restores levels from PlayerPrefs and shows only
 * the items whose level is nonzero. upgrade_Stuff checks Viberanum and the level cap, shows the
 * item, takes the Viberanum, raises the level, lets the item resync and saves. Only the level
 * column is saved; every other column comes from init_table on each run.
 */
using UnityEngine;
using System.Collections;

public class UFOShop : MonoBehaviour {
	/// <summary>
	/// Column indexes into table. max is the highest level an item can be upgraded to.
	/// </summary>
	private enum order{level=0, initcost = 1, increasecost =2 , initpower=3, increasepower=4, max=5};

	public GameObject UFO_UnderGround, UFO_Sky;
	public GameObject [] stuffs;
	/// <summary>
	/// Eight rows are filled by init_table; a row it never sets stays all zero. A UFO_Stuff value
	/// of 10 or more would fall outside the table.
	/// </summary>
	private float[,] table = new float[10,6];

	private Hashtable stuffs_hashtable = new Hashtable();
	private static UFOShop instance ;

	#region 테이블
	private void init_table() {
		// Level 0 means the item has not been bought and its object stays hidden.
		table [(int)ENUM.UFO_Stuff.Amplifier, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.Amplifier, (int)order.initcost] = 100;
		table [(int)ENUM.UFO_Stuff.Amplifier, (int)order.increasecost] = 50;
		table [(int)ENUM.UFO_Stuff.Amplifier, (int)order.initpower] = 1.2F;
		table [(int)ENUM.UFO_Stuff.Amplifier, (int)order.increasepower] = 0.5F;
		table [(int)ENUM.UFO_Stuff.Amplifier, (int)order.max] = 300;
		
		
		table [(int)ENUM.UFO_Stuff.MineralChanger, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.MineralChanger, (int)order.initcost] = 2500;
		table [(int)ENUM.UFO_Stuff.MineralChanger, (int)order.increasecost] = 0;
		table [(int)ENUM.UFO_Stuff.MineralChanger, (int)order.initpower] = 0;
		table [(int)ENUM.UFO_Stuff.MineralChanger, (int)order.increasepower] = 0F;
		table [(int)ENUM.UFO_Stuff.MineralChanger, (int)order.max] = 300;
		
		
		table [(int)ENUM.UFO_Stuff.ChestDetector, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.ChestDetector, (int)order.initcost] = 10000;
		table [(int)ENUM.UFO_Stuff.ChestDetector, (int)order.increasecost] = 0;
		table [(int)ENUM.UFO_Stuff.ChestDetector, (int)order.initpower] = 0;
		table [(int)ENUM.UFO_Stuff.ChestDetector, (int)order.increasepower] = 0f;
		table [(int)ENUM.UFO_Stuff.ChestDetector, (int)order.max] = 300;
		
		
		table [(int)ENUM.UFO_Stuff.Timemachine, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.Timemachine, (int)order.initcost] = 1000;
		table [(int)ENUM.UFO_Stuff.Timemachine, (int)order.increasecost] = 200;
		table [(int)ENUM.UFO_Stuff.Timemachine, (int)order.initpower] = 2F;
		table [(int)ENUM.UFO_Stuff.Timemachine, (int)order.increasepower] = 1F;
		// At level 95, getPower returns 2 + 94 × 1 = 96, and TimeMachine uses that as
		// Time.timeScale.
		table [(int)ENUM.UFO_Stuff.Timemachine, (int)order.max] = 95;
		
		
		table [(int)ENUM.UFO_Stuff.MoneyCollector, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.MoneyCollector, (int)order.initcost] = 6000;
		table [(int)ENUM.UFO_Stuff.MoneyCollector, (int)order.increasecost] = 500;
		table [(int)ENUM.UFO_Stuff.MoneyCollector, (int)order.initpower] = 0.8F;
		table [(int)ENUM.UFO_Stuff.MoneyCollector, (int)order.increasepower] = 1F;
		// Example: at level 10, getPower returns 0.8 + 9 × 1 = 9.8.
		table [(int)ENUM.UFO_Stuff.MoneyCollector, (int)order.max] = 10;
		
		
		table [(int)ENUM.UFO_Stuff.AmplifierOfDrillBoundary, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.AmplifierOfDrillBoundary, (int)order.initcost] = 3000;
		table [(int)ENUM.UFO_Stuff.AmplifierOfDrillBoundary, (int)order.increasecost] = 3000;
		table [(int)ENUM.UFO_Stuff.AmplifierOfDrillBoundary, (int)order.initpower] = 0.1F;
		table [(int)ENUM.UFO_Stuff.AmplifierOfDrillBoundary, (int)order.increasepower] = 0.3f;
		table [(int)ENUM.UFO_Stuff.AmplifierOfDrillBoundary, (int)order.max] = 4;
		
		
		table [(int)ENUM.UFO_Stuff.TradeLicense, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.TradeLicense, (int)order.initcost] = 5000;
		table [(int)ENUM.UFO_Stuff.TradeLicense, (int)order.increasecost] = 5000;
		// TradeLicense.getPower casts this power to int. Example: level 4 gives 2 + 3 × 1 = 5.
		table [(int)ENUM.UFO_Stuff.TradeLicense, (int)order.initpower] = 2;
		table [(int)ENUM.UFO_Stuff.TradeLicense, (int)order.increasepower] = 1;
		table [(int)ENUM.UFO_Stuff.TradeLicense, (int)order.max] = 10;
		
		
		table [(int)ENUM.UFO_Stuff.ArtificialIntelligence, (int)order.level] = 0;
		table [(int)ENUM.UFO_Stuff.ArtificialIntelligence, (int)order.initcost] = 16000;
		table [(int)ENUM.UFO_Stuff.ArtificialIntelligence, (int)order.increasecost] = 0;
		table [(int)ENUM.UFO_Stuff.ArtificialIntelligence, (int)order.initpower] = 0;
		table [(int)ENUM.UFO_Stuff.ArtificialIntelligence, (int)order.increasepower] = 0;
		// A cap of 1 allows exactly one purchase.
		table [(int)ENUM.UFO_Stuff.ArtificialIntelligence, (int)order.max] = 1;
	}
	#endregion
	
	#region getter
	public float getInitPower(ENUM.UFO_Stuff stuff){
		// Returns the base value regardless of level.
		return table [(int)stuff, (int)order.initpower];
	}
	
	public float getIncreasePower(ENUM.UFO_Stuff stuff){
		return table [(int)stuff, (int)order.increasepower];
	}
	#endregion

	#region level load save
	public void save(){
		// The key suffix is the row index, so all 10 rows are written, including unused ones.
		for (int i = 0 ; i < table.GetLength(0) ;i++)
			PlayerPrefs.SetFloat ("ufoshop_stufflevel"+i, table [i, (int)order.level]);
	}
	
	private void load() {
		if (FileManager.isFirst())
			return;
		for (int i = 0 ; i < table.GetLength(0) ;i++)
			table [i, (int)order.level] = PlayerPrefs.GetFloat ("ufoshop_stufflevel"+i);
	}
	#endregion

	#region going UFO_UnderGround, UFO_Sky
	void Start() {
		load();
		// The level checked is row i, the position in stuffs, while the object toggled is the one
		// matching stuffs[i]'s stuffName. The two agree only when stuffs is listed in UFO_Stuff
		// order.
		for (int i = 0 ; i < stuffs.Length ;i++){
			if (table [i, (int)order.level] != 0) 
				((GameObject)stuffs_hashtable[stuffs[i].GetComponent<UFOSTUFF>().stuffName.ToString()]).SetActive(true);
			else 
				((GameObject)stuffs_hashtable[stuffs[i].GetComponent<UFOSTUFF>().stuffName.ToString()]).SetActive(false);
		}
	}
	#endregion


	#region getter
	/**
	 * getpower
	 */
	public float getPower(ENUM.UFO_Stuff stuff) {
		// Levels 0 and 1 both give initpower, and each level from 2 on adds increasepower.
		// Amplifier at level 3: 1.2 + 2 × 0.5 = 2.2.
		if (table [(int)stuff, (int)order.level] == 0)
			return table [(int)stuff, (int)order.initpower];
		else 
			return table [(int)stuff, (int)order.initpower] +(table [(int)stuff, (int)order.level]-1)* table[(int)stuff, (int)order.increasepower];
	} 

	/**
	 * getNeededVibranum
	 */
	public ulong getNeededVibranum(ENUM.UFO_Stuff stuff){
		// Same level rule as getPower, applied to cost. Example: MoneyCollector at level 3 costs
		// 6000 + 2 × 500 = 7000. The cast to ulong drops any fraction.
		if (table [(int)stuff, (int)order.level] == 0)
			return (ulong)(table [(int)stuff, (int)order.initcost]);
		else 
			return (ulong)(table [(int)stuff, (int)order.initcost] +(table [(int)stuff, (int)order.level]-1)* table[(int)stuff, (int)order.increasecost]);

	} 

	/**
	 * getUpgradeLevel
	 */
	public int getUpgradeLevel(ENUM.UFO_Stuff stuff) {
		// The float level is truncated to int.
		return (int)table[(int)stuff, (int)order.level];
	}

	/**
	 * getUpgradeLevelMax
	 */
	public int getUpgradeLevelMax(ENUM.UFO_Stuff stuff) {
		return (int)table[(int)stuff, (int)order.max];
	}
	#endregion


	/**
	 * upgrade_Stuff
	 */
	public bool upgrade_Stuff(Cargo cargo, ENUM.UFO_Stuff stuff) {
		// The price is taken at the current level, before the increment further down.
		if (cargo.getMineralAmount(ENUM.MineralId.Viberanum) < getNeededVibranum(stuff)) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}
			
		// Both the Viberanum check and this cap check fail with the same sound and leave
		// everything unchanged.
		if ( table[(int)stuff,(int)order.max] <= table[(int)stuff, (int)order.level]) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}

		// An item bought for the first time becomes visible here.
		GameObject temp = (GameObject) stuffs_hashtable [stuff.ToString()];
		temp.SetActive (true);

		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
		// This runs before the increment, so it removes exactly the amount that was checked.
		cargo.unloadMineral(ENUM.MineralId.Viberanum, getNeededVibranum(stuff));
		 // The level rises before asycWithUFOShop so the item reads its new power. Example:
		 // TimeMachine going from level 1 to 2 rereads power 2 + 1 × 1 = 3.
		 ++table[(int)stuff, (int)order.level];
		temp.GetComponent<UFOSTUFF>().asycWithUFOShop();
		FileManager.getInstance().save();
		return true;

	}

	public void UFOVisible(){
		// Unity's null comparison also covers an underground UFO that was already destroyed.
		if (UFO_UnderGround != null)
			Destroy (UFO_UnderGround);
		UFO_Sky.SetActive(true);
	}

	#region 강제로 Start보다 먼저 실행되도록!! Awake에서 인스턴스 초기화
	void Awake() {
		FileManager.getInstance ().addSaveFucns (save);
		instance = this;
		// The table is filled here, and Start's load then overwrites only the level column.
		init_table ();
		 // Hashtable.Add throws an ArgumentException if two items share a stuffName.
		 for (int i = 0 ; i < stuffs.Length ;i++)
				stuffs_hashtable.Add (stuffs[i].GetComponent<UFOSTUFF>().stuffName.ToString(),stuffs[i]);
	}
	#endregion

	#region singleton
	public static UFOShop getInstance() {
		return instance;
	}
	#endregion
}
