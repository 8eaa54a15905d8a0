/*
 * Holds the catalogue of drills, engines and fans, with every table indexed by the part's enum id
 * cast to int, and moves each part through its purchase states: an unlock paid with money, then a
 * craft paid with minerals from the Cargo, after which the part is Have. Awake registers save with
 * FileManager, fills the power, cost, recipe, name and text tables, and then loads the saved
 * states. Unlock and craft both check the Cargo first and only then change state, play a shop
 * sound and save through FileManager. Crafting a plain part also equips it on the given Drill,
 * after taking off any worn set parts.
 */
using UnityEngine;

/// <summary>
/// Shop for drills, engines and fans: power, unlock cost, recipe, name and purchase state of each
/// part. getInstance() returns null until Awake has run.
/// </summary>
public class ShopOfDrill : MonoBehaviour {

	/// <summary>
	/// Set in each Awake, so a shop made in a new scene replaces the previous one here.
	/// </summary>
	static ShopOfDrill instance;

	/// <summary>
	/// Indexed by the part id; element 0 is unused.
	/// </summary>
	public GameObject[] prefab_Drills, prefab_Engines, prefab_Fans;

	/// <summary>
	/// Rows are part ids, columns mineral ids, values the amount a craft consumes. At most four
	/// minerals per recipe, since the shop rows show four slots.
	/// </summary>
	public static ulong[,] TABLE_CRAFT_DRILL = new ulong[100,100];
	/// <summary>
	/// Static, so the three recipe tables are shared by every instance and outlive a scene change;
	/// each Awake writes the same cells again. Cells never written stay 0, which craft treats as
	/// needing none of that mineral.
	/// </summary>
	public static ulong[,] TABLE_CRAFT_ENGINE = new ulong[100,100];
	/// <summary>
	/// Part ids and mineral ids both index from 0 to 99; a larger id throws
	/// IndexOutOfRangeException in craft.
	/// </summary>
	public static ulong[,] TABLE_CRAFT_FAN = new ulong[100,100];

	/// <summary>
	/// Purchase state per id. Slots start at the enum's zero value; Awake marks the basic parts
	/// Have, and load then replaces every slot with its saved state.
	/// </summary>
	ENUM.StateOfPurchase[] Drill_PurchaseState = new ENUM.StateOfPurchase[100];
	ENUM.StateOfPurchase[] Engine_PurchaseState = new ENUM.StateOfPurchase[100];
	ENUM.StateOfPurchase[] Fan_PurchaseState = new ENUM.StateOfPurchase[100];

	/// <summary>
	/// Power per part id, filled by init_power; ids it does not list read as 0.
	/// </summary>
	ulong[] TABLE_DRILLPOWER = new ulong[100];
	ulong[] TABLE_ENGINEPOWER = new ulong[100];
	ulong[] TABLE_FANPOWER = new ulong[100];
	/// <summary>
	/// Multiplier per engine id. init_power sets 1 for every id below EngineId.Last before raising
	/// the top engines, so ids at Last or above read 0.
	/// </summary>
	float[] TABLE_ENGINEBUSTER = new float[100];

	/// <summary>
	/// Money that unLock takes; only the purchase state changes, and these cost tables stay
	/// constant.
	/// </summary>
	ulong[] TABLE_DRILLUNLOCKCOST = new ulong[100];
	ulong[] TABLE_ENGINEUNLOCKCOST = new ulong[100];
	ulong[] TABLE_FANUNLOCKCOST = new ulong[100];

	/// <summary>
	/// Display names and texts returned by the getters; ids without an entry read null.
	/// </summary>
	string[] drillName = new string[100];
	string[] engineName = new string[100];
	string[] fanName = new string[100];

	/// <summary>
	/// Filled by init_explain, one line per id.
	/// </summary>
	string[] drillExplain = new string[100];
	string[] engineExplain = new string[100];
	string[] fanExplain = new string[100];

	#region getter
	/// <summary>
	/// Each getter casts the enum to int and reads that slot; an id of 100 or more throws
	/// IndexOutOfRangeException.
	/// </summary>
	public ulong getDrillPower(ENUM.DrillId id) {
		return TABLE_DRILLPOWER[(int)id];
	}

	public ulong getEnginePower(ENUM.EngineId id) {
		return TABLE_ENGINEPOWER[(int)id];
	}

	public ulong getFanPower(ENUM.FanId id) {
		return TABLE_FANPOWER[(int)id];
	}

	/// <summary>
	/// Multiplies the drill's whole power; 1 means no boost.
	/// </summary>
	public float getEngineBuster(ENUM.EngineId id) {
		return TABLE_ENGINEBUSTER[(int)id];
	}

	/// <summary>
	/// Money unLockDrill needs for this id; 0 for the basic parts.
	/// </summary>
	public ulong getDrillUnlockCost(ENUM.DrillId id) {
		return TABLE_DRILLUNLOCKCOST[(int)id];
	}

	public ulong getEngineUnlockCost(ENUM.EngineId id) {
		return TABLE_ENGINEUNLOCKCOST[(int)id];
	}

	public ulong getFanUnlockCost(ENUM.FanId id) {
		return TABLE_FANUNLOCKCOST[(int)id];
	}

	/// <summary>
	/// Returns the string set in init_name, e.g. "Copper Drill" for CopperDrill.
	/// </summary>
	public string getDrillNameOfKorea(ENUM.DrillId id) {
		return drillName[(int)id];
	}

	public string getEngineNameOfKorea(ENUM.EngineId id) {
		return engineName[(int)id];
	}

	public string getFanNameOfKorea(ENUM.FanId id) {
		return fanName[(int)id];
	}

	/// <summary>
	/// Returns the text set in init_explain.
	/// </summary>
	public string getDrillExplain(ENUM.DrillId id) {
		return drillExplain[(int)id];
	}

	public string getEngineExplain(ENUM.EngineId id) {
		return engineExplain[(int)id];
	}

	public string getFanExplain(ENUM.FanId id) {
		return fanExplain[(int)id];
	}

	/// <summary>
	/// Unlock means the part can be crafted, Have means it has been crafted; craft accepts only
	/// Unlock.
	/// </summary>
	public ENUM.StateOfPurchase getDrillPurchaseState(ENUM.DrillId id) {
		return Drill_PurchaseState[(int)id];
	}

	public ENUM.StateOfPurchase getEnginePurchaseState(ENUM.EngineId id) {
		return Engine_PurchaseState[(int)id];
	}

	public ENUM.StateOfPurchase getFanPurchaseState(ENUM.FanId id) {
		return Fan_PurchaseState[(int)id];
	}

	/// <summary>
	/// Each call creates a new instance of the prefab.
	/// </summary>
	public GameObject getDrill(ENUM.DrillId id) {
		// The caller owns the copy and has to parent, place or destroy it.
		return Instantiate(prefab_Drills[(int)id]) as GameObject;
	}

	public GameObject getEngine(ENUM.EngineId id) {
		return Instantiate(prefab_Engines[(int)id]) as GameObject;
	}

	public GameObject getFan(ENUM.FanId id) {
		return Instantiate(prefab_Fans[(int)id]) as GameObject;
	}
	#endregion

	#region unlock
	/// <summary>
	/// As ShopOfCargo.unLock: the state changes and is saved only after moneyDecrease succeeds.
	/// </summary>
	public bool unLockDrill(ENUM.DrillId id, Cargo cargo) {
		// Each wrapper passes its kind's cost and state tables to the shared unLock.
		return unLock(TABLE_DRILLUNLOCKCOST, (int)id, Drill_PurchaseState, cargo);
	}

	public bool unLockEngine(ENUM.EngineId id, Cargo cargo) {
		return unLock(TABLE_ENGINEUNLOCKCOST, (int)id, Engine_PurchaseState, cargo);
	}

	public bool unLockFan(ENUM.FanId id, Cargo cargo) {
		return unLock(TABLE_FANUNLOCKCOST, (int)id, Fan_PurchaseState, cargo);
	}

	/// <summary>
	/// cost and state are parallel arrays indexed by the same id; cargo pays the money.
	/// </summary>
	bool unLock(ulong[] cost, int id, ENUM.StateOfPurchase[] state, Cargo cargo) {
		// moneyDecrease reports whether the cargo could pay. On false nothing here changes and
		// only the fail sound plays. Example: CopperDrill costs 500, so with 499 money the call
		// fails and the state stays as it was.
		if(!cargo.moneyDecrease(cost[id])) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.money);
		// Unlock is the state craft requires, so from now on the part can be crafted with
		// minerals.
		state[id] = ENUM.StateOfPurchase.Unlock;
		// Saves at once: FileManager runs every registered save function, this shop's among them,
		// and writes PlayerPrefs, so the paid unlock is stored right away.
		FileManager.getInstance().save();
		return true;
	}
	#endregion

	#region craft
	/// <summary>
	/// As ShopOfCargo.craft, then the part is equipped. Set parts (drill ids 14 and up) stay
	/// unequipped until the whole set is equipped from the shop rows.
	/// </summary>
	public bool craftDrill(ENUM.DrillId id, Cargo cargo, Drill drill) {
		// craft checks and spends the minerals and sets Have. When it returns false, nothing has
		// been equipped or saved.
		if(!craft(TABLE_CRAFT_DRILL, (int)id, Drill_PurchaseState, cargo))
			return false;
		// Drill ids below SwordDrill_swear are plain parts. For a set drill this branch is
		// skipped, and the drill keeps what it wears.
		if(id < ENUM.DrillId.SwordDrill_swear) {
			// Set pieces come off first, so the new plain part is never worn together with part of
			// a set.
			breakSet(drill);
			drill.equipDrill(id);
		}
		// Saved after equipping, so the save pass runs on the new purchase state and the new
		// equipment together.
		FileManager.getInstance().save();
		return true;
	}

	/// <summary>
	/// Set engines start at id 13.
	/// </summary>
	public bool craftEngine(ENUM.EngineId id, Cargo cargo, Drill drill) {
		if(!craft(TABLE_CRAFT_ENGINE, (int)id, Engine_PurchaseState, cargo))
			return false;
		// Same split as in craftDrill, with SwordEngine_swear as the first set id.
		if(id < ENUM.EngineId.SwordEngine_swear) {
			breakSet(drill);
			drill.equipEngine(id);
		}
		FileManager.getInstance().save();
		return true;
	}

	public bool craftFan(ENUM.FanId id, Cargo cargo, Drill drill) {
		if(!craft(TABLE_CRAFT_FAN, (int)id, Fan_PurchaseState, cargo))
			return false;
		// Fan ids below SwordFan_swear are plain; as for drills, breakSet runs before the equip.
		if(id < ENUM.FanId.SwordFan_swear) {
			breakSet(drill);
			drill.equipFan(id);
		}
		FileManager.getInstance().save();
		return true;
	}

	/// <summary>
	/// As the rows' eauipDrill: before a plain part is equipped, worn set parts go back to the
	/// basic ones, so a set is never left half worn.
	/// </summary>
	void breakSet(Drill drill) {
		// Each slot is compared with the first set id of its kind, which relies on every set id
		// following the plain ones in its enum. Worn plain parts stay on. Example: wearing the
		// time sword drill, engine and fan and crafting CopperDrill resets all three to basic,
		// then craftDrill equips CopperDrill, which leaves CopperDrill, BasicEngine and BasicFan.
		if(drill.getCurFanId() >= ENUM.FanId.SwordFan_swear)
			drill.equipFan(ENUM.FanId.BasicFan);
		if(drill.getCurEngineId() >= ENUM.EngineId.SwordEngine_swear)
			drill.equipEngine(ENUM.EngineId.BasicEngine);
		if(drill.getCurDrillId() >= ENUM.DrillId.SwordDrill_swear)
			drill.equipDrill(ENUM.DrillId.BasicDrill);
	}

	/// <summary>
	/// Only an unlocked part can be crafted. All recipe amounts (minerals 1 to 26) are checked
	/// before any are removed, so a short mineral fails without consuming the others.
	/// </summary>
	bool craft(ulong[,] table, int id, ENUM.StateOfPurchase[] state, Cargo cargo) {
		// Locked parts and parts already Have both fail here; success below replaces Unlock with
		// Have.
		if(state[id] != ENUM.StateOfPurchase.Unlock) {
			SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
			return false;
		}

		// The first pass only compares. Example: PlatinumDrill needs 300 Copper and 100 Silver, so
		// a cargo with 400 Copper and 50 Silver passes at Copper, fails at Silver and keeps all
		// 450 units.
		for(int i=1;i<(int)ENUM.MineralId.Last;i++) {
			if(cargo.getMineralAmount((ENUM.MineralId)i) < table[id,i]) {
				SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.fail);
				return false;
			}
		}
		// The second pass removes every column of the row, zero cells included, and starts only
		// after the first pass found enough of each mineral.
		for(int i=1;i<(int)ENUM.MineralId.Last;i++) {
			cargo.unloadMineral((ENUM.MineralId)i, table[id,i]);
		}

		// Have is set once the minerals are gone; the callers then equip and save.
		state[id] = ENUM.StateOfPurchase.Have;
		SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.craft);
		return true;
	}
	#endregion

	#region saveload
	/// <summary>
	/// Keys are the part kind plus the id, e.g. "drillPurchase_shop2". load reads the same keys.
	/// </summary>
	public void save() {
		// Writes every id from 0 up to Last - 1 of each kind, index 0 and the basic parts
		// included, so load finds a key for each slot it reads.
		for(int i=0;i<(int)ENUM.DrillId.Last;i++)
			PlayerPrefs.SetInt("drillPurchase_shop" + i.ToString(), (int)Drill_PurchaseState[i]);
		for(int i=0;i<(int)ENUM.EngineId.Last;i++)
			PlayerPrefs.SetInt("enginePurchase_shop" + i.ToString(), (int)Engine_PurchaseState[i]);
		for(int i=0;i<(int)ENUM.FanId.Last;i++)
			PlayerPrefs.SetInt("fanPurchase_shop" + i.ToString(), (int)Fan_PurchaseState[i]);
	}

	void load() {
		// On a first run the defaults set in Awake remain: the basic parts as Have.
		if(FileManager.isFirst())
			return;
		// GetInt without a default returns 0 for a missing key. Only ids below Last are read back,
		// and the slots above them keep their zero value.
		for(int i=0;i<(int)ENUM.DrillId.Last;i++)
			Drill_PurchaseState[i] = (ENUM.StateOfPurchase)PlayerPrefs.GetInt("drillPurchase_shop" + i.ToString());
		for(int i=0;i<(int)ENUM.EngineId.Last;i++)
			Engine_PurchaseState[i] = (ENUM.StateOfPurchase)PlayerPrefs.GetInt("enginePurchase_shop" + i.ToString());
		for(int i=0;i<(int)ENUM.FanId.Last;i++)
			Fan_PurchaseState[i] = (ENUM.StateOfPurchase)PlayerPrefs.GetInt("fanPurchase_shop" + i.ToString());
	}
	#endregion

	void Awake() {
		// Registered on every Awake. After a scene reload makes a new shop, FileManager skips the
		// destroyed old shop's save and calls this one's.
		FileManager.getInstance().addSaveFucns(save);

		instance = this;

		// Set before load(), which overwrites them with the saved states on later runs.
		Drill_PurchaseState[(int)ENUM.DrillId.BasicDrill] = ENUM.StateOfPurchase.Have;
		Engine_PurchaseState[(int)ENUM.EngineId.BasicEngine] = ENUM.StateOfPurchase.Have;
		Fan_PurchaseState[(int)ENUM.FanId.BasicFan] = ENUM.StateOfPurchase.Have;

		// The tables are filled before load, though load only touches the purchase states.
		init_power();
		init_unlockCost();
		init_craftTable();
		init_name();
		init_explain();

		load();
	}

	public static ShopOfDrill getInstance() {
		return instance;
	}

	#region table
	/// <summary>
	/// Drill power is (drill + engine + fan) * engine buster. The top parts before the sets give
	/// (5000000 + 1500000 + 3000000) * 2 = 19000000.
	/// </summary>
	void init_power() {
		// The basic parts give (2 + 2 + 1) × 1 = 5; each plain drill tier gives about three times
		// the power of the one before.
		TABLE_DRILLPOWER[(int)ENUM.DrillId.BasicDrill] = 2;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.CopperDrill] = 10;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SilverDrill] = 40;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.PlatinumDrill] = 150;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.TriPlatinumDrill] = 500;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SpikeDrill] = 1500;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.BarbaricDrill] = 5000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.MonsterDrill] = 15000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SiftingDrill] = 50000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SmashingDrill] = 150000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SmashingDrill2] = 500000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.BuzzilDrill] = 1500000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.BuzzilDrill2] = 5000000;
		// Set drills rise by 1000000 a step, from 6000000 to 10000000, all above BuzzilDrill2's
		// 5000000.
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SwordDrill_swear] = 6000000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SwordDrill_earth] = 7000000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SwordDrill_time] = 8000000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SwordDrill_darknight] = 9000000;
		TABLE_DRILLPOWER[(int)ENUM.DrillId.SwordDrill_bright] = 10000000;

		TABLE_ENGINEPOWER[(int)ENUM.EngineId.BasicEngine] = 2;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SteamEngine] = 8;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.TwoCylinderEngine] = 30;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.FourCylinderEngine] = 120;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SixCylinderEngine] = 400;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.BasicNuclearEngine] = 1200;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.IntermediateNuclearEngine] = 4000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.AdvancedNuclearEngine] = 12000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.FusionEngine] = 40000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.DrillKingEngine] = 120000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.DrillLordEngine] = 400000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.BuzzilEngine2] = 1500000;
		// Set engines rise by 500000 a step, from 2000000 to 4000000.
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SwordEngine_swear] = 2000000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SwordEngine_earth] = 2500000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SwordEngine_time] = 3000000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SwordEngine_darknight] = 3500000;
		TABLE_ENGINEPOWER[(int)ENUM.EngineId.SwordEngine_bright] = 4000000;

		// The basic fan gives 1, the least of the three basic parts.
		TABLE_FANPOWER[(int)ENUM.FanId.BasicFan] = 1;
		TABLE_FANPOWER[(int)ENUM.FanId.DoubleFan] = 5;
		TABLE_FANPOWER[(int)ENUM.FanId.TripleFan] = 20;
		TABLE_FANPOWER[(int)ENUM.FanId.QuadFan] = 80;
		TABLE_FANPOWER[(int)ENUM.FanId.PartitionedFan] = 250;
		TABLE_FANPOWER[(int)ENUM.FanId.Fan6] = 800;
		TABLE_FANPOWER[(int)ENUM.FanId.Fan7] = 2500;
		TABLE_FANPOWER[(int)ENUM.FanId.Fan8] = 8000;
		TABLE_FANPOWER[(int)ENUM.FanId.Fan9] = 25000;
		TABLE_FANPOWER[(int)ENUM.FanId.Fan10] = 80000;
		TABLE_FANPOWER[(int)ENUM.FanId.Fan11] = 250000;
		TABLE_FANPOWER[(int)ENUM.FanId.BuzzilFan] = 800000;
		TABLE_FANPOWER[(int)ENUM.FanId.BuzzilFan2] = 3000000;
		// Set fans also rise by 500000 a step, from 3500000 to 5500000.
		TABLE_FANPOWER[(int)ENUM.FanId.SwordFan_swear] = 3500000;
		TABLE_FANPOWER[(int)ENUM.FanId.SwordFan_earth] = 4000000;
		TABLE_FANPOWER[(int)ENUM.FanId.SwordFan_time] = 4500000;
		TABLE_FANPOWER[(int)ENUM.FanId.SwordFan_darknight] = 5000000;
		TABLE_FANPOWER[(int)ENUM.FanId.SwordFan_bright] = 5500000;

		// Every engine gives 1 (no boost) except the last ones.
		for(int i=0;i<(int)ENUM.EngineId.Last;i++)
			TABLE_ENGINEBUSTER[i] = 1f;
		// The buster outweighs the engine's own power. BuzzilDrill2 + DrillKingEngine + BuzzilFan2
		// give (5000000 + 120000 + 3000000) × 1.5 = 12180000, against (5000000 + 40000 + 3000000)
		// × 1 = 8040000 with FusionEngine.
		TABLE_ENGINEBUSTER[(int)ENUM.EngineId.DrillKingEngine] = 1.5f;
		// Runs from DrillLordEngine to the end of the enum, so every engine id from there on gets
		// 2, whatever follows it.
		for(int i=(int)ENUM.EngineId.DrillLordEngine;i<(int)ENUM.EngineId.Last;i++)
			TABLE_ENGINEBUSTER[i] = 2f;
	}

	void init_unlockCost() {
		// The basic parts cost 0; Awake sets them to Have directly.
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.BasicDrill] = 0;
		// Plain drill costs grow by about five times per tier, from 500 up to 20000000000.
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.CopperDrill] = 500;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SilverDrill] = 3000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.PlatinumDrill] = 20000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.TriPlatinumDrill] = 100000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SpikeDrill] = 500000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.BarbaricDrill] = 2000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.MonsterDrill] = 10000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SiftingDrill] = 50000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SmashingDrill] = 200000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SmashingDrill2] = 1000000000;
		// These values are past int range, so the literals are typed long and convert to the ulong
		// slots.
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.BuzzilDrill] = 5000000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.BuzzilDrill2] = 20000000000;
		// Each set step doubles the cost: 100000000000 × 2 × 2 × 2 × 2 = 1600000000000 for the
		// bright piece.
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SwordDrill_swear] = 100000000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SwordDrill_earth] = 200000000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SwordDrill_time] = 400000000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SwordDrill_darknight] = 800000000000;
		TABLE_DRILLUNLOCKCOST[(int)ENUM.DrillId.SwordDrill_bright] = 1600000000000;

		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.BasicEngine] = 0;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SteamEngine] = 500;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.TwoCylinderEngine] = 3000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.FourCylinderEngine] = 20000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SixCylinderEngine] = 100000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.BasicNuclearEngine] = 500000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.IntermediateNuclearEngine] = 2000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.AdvancedNuclearEngine] = 10000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.FusionEngine] = 50000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.DrillKingEngine] = 200000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.DrillLordEngine] = 1000000000;
		// BuzzilEngine2 follows DrillLordEngine directly in this table and costs the same as
		// BuzzilDrill2.
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.BuzzilEngine2] = 20000000000;
		// The set pieces of all three kinds share the same costs, so unlocking the swear drill,
		// engine and fan takes 3 × 100000000000.
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SwordEngine_swear] = 100000000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SwordEngine_earth] = 200000000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SwordEngine_time] = 400000000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SwordEngine_darknight] = 800000000000;
		TABLE_ENGINEUNLOCKCOST[(int)ENUM.EngineId.SwordEngine_bright] = 1600000000000;

		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.BasicFan] = 0;
		// At each plain tier fans cost less than drills and engines: 300 against 500 at the first.
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.DoubleFan] = 300;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.TripleFan] = 2000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.QuadFan] = 15000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.PartitionedFan] = 80000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.Fan6] = 400000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.Fan7] = 1500000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.Fan8] = 8000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.Fan9] = 40000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.Fan10] = 150000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.Fan11] = 800000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.BuzzilFan] = 4000000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.BuzzilFan2] = 15000000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.SwordFan_swear] = 100000000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.SwordFan_earth] = 200000000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.SwordFan_time] = 400000000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.SwordFan_darknight] = 800000000000;
		TABLE_FANUNLOCKCOST[(int)ENUM.FanId.SwordFan_bright] = 1600000000000;
	}

	/// <summary>
	/// Each recipe uses the minerals of the layers the player digs through at that stage: Coal
	/// first (0 km), then Copper (10 km), and so on. Set parts also need Viberanum or Unobtainium.
	/// </summary>
	void init_craftTable() {
		// Only the cells listed get values, and the rest of each row stays 0, so CopperDrill costs
		// 20 Coal and nothing else. BasicDrill's row stays empty; it starts as Have, which craft
		// rejects.
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.CopperDrill,(int)ENUM.MineralId.Coal] = 20;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SilverDrill,(int)ENUM.MineralId.Copper] = 150;

		// From here each recipe takes a larger amount of the previous tier's second mineral plus a
		// smaller amount of a new one: 300 Copper + 100 Silver, then 500 Silver + 100 Gold.
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.PlatinumDrill,(int)ENUM.MineralId.Copper] = 300;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.PlatinumDrill,(int)ENUM.MineralId.Silver] = 100;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.TriPlatinumDrill,(int)ENUM.MineralId.Silver] = 500;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.TriPlatinumDrill,(int)ENUM.MineralId.Gold] = 100;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SpikeDrill,(int)ENUM.MineralId.Gold] = 800;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SpikeDrill,(int)ENUM.MineralId.Platinum] = 200;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.BarbaricDrill,(int)ENUM.MineralId.Platinum] = 1500;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.BarbaricDrill,(int)ENUM.MineralId.Diamond] = 300;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.MonsterDrill,(int)ENUM.MineralId.Diamond] = 3000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.MonsterDrill,(int)ENUM.MineralId.Coltan] = 500;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SiftingDrill,(int)ENUM.MineralId.Coltan] = 5000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SiftingDrill,(int)ENUM.MineralId.Painite] = 1000;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SmashingDrill,(int)ENUM.MineralId.Painite] = 8000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SmashingDrill,(int)ENUM.MineralId.BlackOpal] = 1500;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SmashingDrill2,(int)ENUM.MineralId.BlackOpal] = 12000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SmashingDrill2,(int)ENUM.MineralId.RedDiamond] = 2000;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.BuzzilDrill,(int)ENUM.MineralId.RedDiamond] = 15000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.BuzzilDrill,(int)ENUM.MineralId.Obsidian] = 3000;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.BuzzilDrill2,(int)ENUM.MineralId.Obsidian] = 20000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.BuzzilDrill2,(int)ENUM.MineralId.Californium] = 5000;

		// Set pieces need far more of the deep minerals, plus Viberanum. The swear drill, engine
		// and fan take 100 Viberanum each, 300 in all, while a gold chest at 25 km gives 100 + 25
		// = 125.
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_swear,(int)ENUM.MineralId.Uranium238] = 30000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_swear,(int)ENUM.MineralId.Uranium235] = 10000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_swear,(int)ENUM.MineralId.Viberanum] = 100;

		// The Viberanum amount rises by 100 per set: 200 for earth, 300 for time.
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_earth,(int)ENUM.MineralId.Uranium234] = 30000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_earth,(int)ENUM.MineralId.Plutonium1] = 10000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_earth,(int)ENUM.MineralId.Viberanum] = 200;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_time,(int)ENUM.MineralId.Plutonium2] = 30000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_time,(int)ENUM.MineralId.Plutonium3] = 10000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_time,(int)ENUM.MineralId.Viberanum] = 300;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_darknight,(int)ENUM.MineralId.Polonium1] = 30000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_darknight,(int)ENUM.MineralId.Polonium2] = 10000;
		// The last two sets take Unobtainium instead: 300 for darknight, 500 for bright.
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_darknight,(int)ENUM.MineralId.Unobtainium] = 300;

		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_bright,(int)ENUM.MineralId.Polonium3] = 30000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_bright,(int)ENUM.MineralId.Einsteinium1] = 10000;
		TABLE_CRAFT_DRILL[(int)ENUM.DrillId.SwordDrill_bright,(int)ENUM.MineralId.Unobtainium] = 500;


		// Engine recipes use the same minerals as the drill of the same tier in smaller amounts:
		// 15 Coal here against 20 for CopperDrill.
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SteamEngine,(int)ENUM.MineralId.Coal] = 15;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.TwoCylinderEngine,(int)ENUM.MineralId.Copper] = 100;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.FourCylinderEngine,(int)ENUM.MineralId.Copper] = 200;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.FourCylinderEngine,(int)ENUM.MineralId.Silver] = 80;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SixCylinderEngine,(int)ENUM.MineralId.Silver] = 400;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SixCylinderEngine,(int)ENUM.MineralId.Gold] = 80;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.BasicNuclearEngine,(int)ENUM.MineralId.Gold] = 600;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.BasicNuclearEngine,(int)ENUM.MineralId.Platinum] = 150;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.IntermediateNuclearEngine,(int)ENUM.MineralId.Platinum] = 1200;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.IntermediateNuclearEngine,(int)ENUM.MineralId.Diamond] = 250;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.AdvancedNuclearEngine,(int)ENUM.MineralId.Diamond] = 2500;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.AdvancedNuclearEngine,(int)ENUM.MineralId.Coltan] = 400;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.FusionEngine,(int)ENUM.MineralId.Coltan] = 4000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.FusionEngine,(int)ENUM.MineralId.Painite] = 800;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.DrillKingEngine,(int)ENUM.MineralId.Painite] = 6000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.DrillKingEngine,(int)ENUM.MineralId.BlackOpal] = 1200;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.DrillLordEngine,(int)ENUM.MineralId.BlackOpal] = 10000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.DrillLordEngine,(int)ENUM.MineralId.RedDiamond] = 1500;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.BuzzilEngine2,(int)ENUM.MineralId.Obsidian] = 15000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.BuzzilEngine2,(int)ENUM.MineralId.Californium] = 4000;

		// Set engines take 25000 and 8000 of the two deep minerals, against 30000 and 10000 for
		// the matching drill.
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_swear,(int)ENUM.MineralId.Uranium238] = 25000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_swear,(int)ENUM.MineralId.Uranium235] = 8000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_swear,(int)ENUM.MineralId.Viberanum] = 100;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_earth,(int)ENUM.MineralId.Uranium234] = 25000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_earth,(int)ENUM.MineralId.Plutonium1] = 8000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_earth,(int)ENUM.MineralId.Viberanum] = 200;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_time,(int)ENUM.MineralId.Plutonium2] = 25000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_time,(int)ENUM.MineralId.Plutonium3] = 8000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_time,(int)ENUM.MineralId.Viberanum] = 300;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_darknight,(int)ENUM.MineralId.Polonium1] = 25000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_darknight,(int)ENUM.MineralId.Polonium2] = 8000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_darknight,(int)ENUM.MineralId.Unobtainium] = 300;

		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_bright,(int)ENUM.MineralId.Polonium3] = 25000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_bright,(int)ENUM.MineralId.Einsteinium1] = 8000;
		TABLE_CRAFT_ENGINE[(int)ENUM.EngineId.SwordEngine_bright,(int)ENUM.MineralId.Unobtainium] = 500;


		// Fans take the smallest amounts of the three kinds: 10 Coal for DoubleFan.
		TABLE_CRAFT_FAN[(int)ENUM.FanId.DoubleFan,(int)ENUM.MineralId.Coal] = 10;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.TripleFan,(int)ENUM.MineralId.Copper] = 80;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.QuadFan,(int)ENUM.MineralId.Copper] = 150;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.QuadFan,(int)ENUM.MineralId.Silver] = 60;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.PartitionedFan,(int)ENUM.MineralId.Silver] = 300;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.PartitionedFan,(int)ENUM.MineralId.Gold] = 60;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan6,(int)ENUM.MineralId.Gold] = 500;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan6,(int)ENUM.MineralId.Platinum] = 100;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan7,(int)ENUM.MineralId.Platinum] = 1000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan7,(int)ENUM.MineralId.Diamond] = 200;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan8,(int)ENUM.MineralId.Diamond] = 2000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan8,(int)ENUM.MineralId.Coltan] = 300;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan9,(int)ENUM.MineralId.Coltan] = 3000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan9,(int)ENUM.MineralId.Painite] = 600;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan10,(int)ENUM.MineralId.Painite] = 5000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan10,(int)ENUM.MineralId.BlackOpal] = 1000;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan11,(int)ENUM.MineralId.BlackOpal] = 8000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.Fan11,(int)ENUM.MineralId.RedDiamond] = 1200;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.BuzzilFan,(int)ENUM.MineralId.RedDiamond] = 10000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.BuzzilFan,(int)ENUM.MineralId.Obsidian] = 2000;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.BuzzilFan2,(int)ENUM.MineralId.Obsidian] = 15000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.BuzzilFan2,(int)ENUM.MineralId.Californium] = 3000;

		// Set fans take 20000 and 6000, with the same Viberanum amount as the matching drill and
		// engine.
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_swear,(int)ENUM.MineralId.Uranium238] = 20000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_swear,(int)ENUM.MineralId.Uranium235] = 6000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_swear,(int)ENUM.MineralId.Viberanum] = 100;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_earth,(int)ENUM.MineralId.Uranium234] = 20000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_earth,(int)ENUM.MineralId.Plutonium1] = 6000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_earth,(int)ENUM.MineralId.Viberanum] = 200;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_time,(int)ENUM.MineralId.Plutonium2] = 20000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_time,(int)ENUM.MineralId.Plutonium3] = 6000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_time,(int)ENUM.MineralId.Viberanum] = 300;

		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_darknight,(int)ENUM.MineralId.Polonium1] = 20000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_darknight,(int)ENUM.MineralId.Polonium2] = 6000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_darknight,(int)ENUM.MineralId.Unobtainium] = 300;

		// Summed over drill, engine and fan, the bright set needs 75000 Polonium3, 24000
		// Einsteinium1 and 1500 Unobtainium.
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_bright,(int)ENUM.MineralId.Polonium3] = 20000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_bright,(int)ENUM.MineralId.Einsteinium1] = 6000;
		TABLE_CRAFT_FAN[(int)ENUM.FanId.SwordFan_bright,(int)ENUM.MineralId.Unobtainium] = 500;
	}

	void init_name() {
		// getDrillNameOfKorea returns these; the ids follow the same order as in the power and
		// cost tables.
		drillName[(int)ENUM.DrillId.BasicDrill] = "Basic Drill";
		drillName[(int)ENUM.DrillId.CopperDrill] = "Copper Drill";
		drillName[(int)ENUM.DrillId.SilverDrill] = "Silver Drill";
		drillName[(int)ENUM.DrillId.PlatinumDrill] = "Platinum Drill";
		drillName[(int)ENUM.DrillId.TriPlatinumDrill] = "Tri-Platinum Drill";
		drillName[(int)ENUM.DrillId.SpikeDrill] = "Spike Drill";
		drillName[(int)ENUM.DrillId.BarbaricDrill] = "Barbaric Drill";
		drillName[(int)ENUM.DrillId.MonsterDrill] = "Monster Drill";
		drillName[(int)ENUM.DrillId.SiftingDrill] = "Sifting Drill";
		drillName[(int)ENUM.DrillId.SmashingDrill] = "Smashing Drill";
		drillName[(int)ENUM.DrillId.SmashingDrill2] = "Smashing Drill II";
		drillName[(int)ENUM.DrillId.BuzzilDrill] = "Buzzil Drill";
		drillName[(int)ENUM.DrillId.BuzzilDrill2] = "Buzzil Drill II";
		// The five set names keep the same order as the set rows of the power, cost and recipe
		// tables.
		drillName[(int)ENUM.DrillId.SwordDrill_swear] = "Swear Sword Drill";
		drillName[(int)ENUM.DrillId.SwordDrill_earth] = "Earth Sword Drill";
		drillName[(int)ENUM.DrillId.SwordDrill_time] = "Time Sword Drill";
		drillName[(int)ENUM.DrillId.SwordDrill_darknight] = "Dark Night Sword Drill";
		drillName[(int)ENUM.DrillId.SwordDrill_bright] = "Bright Sword Drill";

		// getEngineNameOfKorea returns these.
		engineName[(int)ENUM.EngineId.BasicEngine] = "Basic Engine";
		engineName[(int)ENUM.EngineId.SteamEngine] = "Steam Engine";
		engineName[(int)ENUM.EngineId.TwoCylinderEngine] = "Two-Cylinder Engine";
		engineName[(int)ENUM.EngineId.FourCylinderEngine] = "Four-Cylinder Engine";
		engineName[(int)ENUM.EngineId.SixCylinderEngine] = "Six-Cylinder Engine";
		engineName[(int)ENUM.EngineId.BasicNuclearEngine] = "Basic Nuclear Engine";
		engineName[(int)ENUM.EngineId.IntermediateNuclearEngine] = "Intermediate Nuclear Engine";
		engineName[(int)ENUM.EngineId.AdvancedNuclearEngine] = "Advanced Nuclear Engine";
		engineName[(int)ENUM.EngineId.FusionEngine] = "Fusion Engine";
		engineName[(int)ENUM.EngineId.DrillKingEngine] = "Drill King Engine";
		engineName[(int)ENUM.EngineId.DrillLordEngine] = "Drill Lord Engine";
		engineName[(int)ENUM.EngineId.BuzzilEngine2] = "Buzzil Engine II";
		engineName[(int)ENUM.EngineId.SwordEngine_swear] = "Swear Sword Engine";
		engineName[(int)ENUM.EngineId.SwordEngine_earth] = "Earth Sword Engine";
		engineName[(int)ENUM.EngineId.SwordEngine_time] = "Time Sword Engine";
		engineName[(int)ENUM.EngineId.SwordEngine_darknight] = "Dark Night Sword Engine";
		engineName[(int)ENUM.EngineId.SwordEngine_bright] = "Bright Sword Engine";

		// getFanNameOfKorea returns these.
		fanName[(int)ENUM.FanId.BasicFan] = "Basic Fan";
		fanName[(int)ENUM.FanId.DoubleFan] = "Double Fan";
		fanName[(int)ENUM.FanId.TripleFan] = "Triple Fan";
		fanName[(int)ENUM.FanId.QuadFan] = "Quad Fan";
		fanName[(int)ENUM.FanId.PartitionedFan] = "Partitioned Fan";
		fanName[(int)ENUM.FanId.Fan6] = "Fan 6";
		fanName[(int)ENUM.FanId.Fan7] = "Fan 7";
		fanName[(int)ENUM.FanId.Fan8] = "Fan 8";
		fanName[(int)ENUM.FanId.Fan9] = "Fan 9";
		fanName[(int)ENUM.FanId.Fan10] = "Fan 10";
		fanName[(int)ENUM.FanId.Fan11] = "Fan 11";
		fanName[(int)ENUM.FanId.BuzzilFan] = "Buzzil Fan";
		fanName[(int)ENUM.FanId.BuzzilFan2] = "Buzzil Fan II";
		fanName[(int)ENUM.FanId.SwordFan_swear] = "Swear Sword Fan";
		fanName[(int)ENUM.FanId.SwordFan_earth] = "Earth Sword Fan";
		fanName[(int)ENUM.FanId.SwordFan_time] = "Time Sword Fan";
		fanName[(int)ENUM.FanId.SwordFan_darknight] = "Dark Night Sword Fan";
		fanName[(int)ENUM.FanId.SwordFan_bright] = "Bright Sword Fan";
	}

	void init_explain() {
		// getDrillExplain returns these. The set lines describe bonuses that nothing in this class
		// computes.
		drillExplain[(int)ENUM.DrillId.BasicDrill] = "A plain drill to start with.";
		drillExplain[(int)ENUM.DrillId.CopperDrill] = "A copper bit, a little sharper.";
		drillExplain[(int)ENUM.DrillId.SilverDrill] = "A silver bit for the crust.";
		drillExplain[(int)ENUM.DrillId.PlatinumDrill] = "A hard platinum bit.";
		drillExplain[(int)ENUM.DrillId.TriPlatinumDrill] = "Three platinum bits in one.";
		drillExplain[(int)ENUM.DrillId.SpikeDrill] = "Spikes that bite into rock.";
		drillExplain[(int)ENUM.DrillId.BarbaricDrill] = "Crude, heavy and strong.";
		drillExplain[(int)ENUM.DrillId.MonsterDrill] = "A drill with a monster's teeth.";
		drillExplain[(int)ENUM.DrillId.SiftingDrill] = "Sifts through the mantle.";
		drillExplain[(int)ENUM.DrillId.SmashingDrill] = "Smashes the deep rock.";
		drillExplain[(int)ENUM.DrillId.SmashingDrill2] = "Smashes even harder.";
		drillExplain[(int)ENUM.DrillId.BuzzilDrill] = "The famous Buzzil bit.";
		drillExplain[(int)ENUM.DrillId.BuzzilDrill2] = "The best drill before the swords.";
		// The same five set lines repeat for engines and fans, so all three kinds show matching
		// text.
		drillExplain[(int)ENUM.DrillId.SwordDrill_swear] = "Set: a big boost for 10 s after each km.";
		drillExplain[(int)ENUM.DrillId.SwordDrill_earth] = "Set: strong from 5000 km to 7000 km.";
		drillExplain[(int)ENUM.DrillId.SwordDrill_time] = "Set: a boost for 15 s when day turns.";
		drillExplain[(int)ENUM.DrillId.SwordDrill_darknight] = "Set: stronger at night.";
		drillExplain[(int)ENUM.DrillId.SwordDrill_bright] = "Set: stronger by day.";

		engineExplain[(int)ENUM.EngineId.BasicEngine] = "A plain engine to start with.";
		engineExplain[(int)ENUM.EngineId.SteamEngine] = "Runs on coal and steam.";
		engineExplain[(int)ENUM.EngineId.TwoCylinderEngine] = "Two cylinders, twice the push.";
		engineExplain[(int)ENUM.EngineId.FourCylinderEngine] = "Four cylinders.";
		engineExplain[(int)ENUM.EngineId.SixCylinderEngine] = "Six cylinders.";
		engineExplain[(int)ENUM.EngineId.BasicNuclearEngine] = "A small reactor.";
		engineExplain[(int)ENUM.EngineId.IntermediateNuclearEngine] = "A bigger reactor.";
		engineExplain[(int)ENUM.EngineId.AdvancedNuclearEngine] = "An advanced reactor.";
		engineExplain[(int)ENUM.EngineId.FusionEngine] = "Power of a small star.";
		// These texts state the 1.5 and 2 multipliers that init_power puts in TABLE_ENGINEBUSTER,
		// so a change to one needs a change to the other.
		engineExplain[(int)ENUM.EngineId.DrillKingEngine] = "Boosts the whole drill x1.5.";
		engineExplain[(int)ENUM.EngineId.DrillLordEngine] = "Boosts the whole drill x2.";
		engineExplain[(int)ENUM.EngineId.BuzzilEngine2] = "The best engine before the swords. x2.";
		engineExplain[(int)ENUM.EngineId.SwordEngine_swear] = "Set: a big boost for 10 s after each km.";
		engineExplain[(int)ENUM.EngineId.SwordEngine_earth] = "Set: strong from 5000 km to 7000 km.";
		engineExplain[(int)ENUM.EngineId.SwordEngine_time] = "Set: a boost for 15 s when day turns.";
		engineExplain[(int)ENUM.EngineId.SwordEngine_darknight] = "Set: stronger at night.";
		engineExplain[(int)ENUM.EngineId.SwordEngine_bright] = "Set: stronger by day.";

		// Ids without a line here read null from getFanExplain.
		fanExplain[(int)ENUM.FanId.BasicFan] = "A plain fan to start with.";
		fanExplain[(int)ENUM.FanId.DoubleFan] = "Two blades of air.";
		fanExplain[(int)ENUM.FanId.TripleFan] = "Three blades of air.";
		fanExplain[(int)ENUM.FanId.QuadFan] = "Four blades of air.";
		fanExplain[(int)ENUM.FanId.PartitionedFan] = "Split flow, better cooling.";
		fanExplain[(int)ENUM.FanId.Fan6] = "Cools a hot drill.";
		fanExplain[(int)ENUM.FanId.Fan7] = "Cools a hotter drill.";
		fanExplain[(int)ENUM.FanId.Fan8] = "Made for the mantle heat.";
		fanExplain[(int)ENUM.FanId.Fan9] = "Made for deeper heat.";
		fanExplain[(int)ENUM.FanId.Fan10] = "Made for the core heat.";
		fanExplain[(int)ENUM.FanId.Fan11] = "Almost nothing is too hot.";
		fanExplain[(int)ENUM.FanId.BuzzilFan] = "The famous Buzzil fan.";
		fanExplain[(int)ENUM.FanId.BuzzilFan2] = "The best fan before the swords.";
		fanExplain[(int)ENUM.FanId.SwordFan_swear] = "Set: a big boost for 10 s after each km.";
		fanExplain[(int)ENUM.FanId.SwordFan_earth] = "Set: strong from 5000 km to 7000 km.";
		fanExplain[(int)ENUM.FanId.SwordFan_time] = "Set: a boost for 15 s when day turns.";
		fanExplain[(int)ENUM.FanId.SwordFan_darknight] = "Set: stronger at night.";
		fanExplain[(int)ENUM.FanId.SwordFan_bright] = "Set: stronger by day.";
	}
	#endregion
}
