using UnityEngine;

/// <summary>
/// The drill's hold: money, the amount of every mineral, and the equipped cargo container.
/// </summary>
public class Cargo : MonoBehaviour {

	static Cargo instance;

	public delegate void callBack();

	ulong money = 0;
	ulong[] minerals = new ulong[(int)ENUM.MineralId.Last];
	ENUM.CargoId curCargo = ENUM.CargoId.BOX_SMALL;

	callBack fullOfCapacityListener;
	callBack unloadOfCapacityListener;

	#region money
	public ulong getCurmoney() {
		return money;
	}

	public void moneyIncrease(ulong amount) {
		money += amount;
	}

	/// <summary>
	/// Takes nothing and returns false when the money is short.
	/// </summary>
	public bool moneyDecrease(ulong amount) {
		if(money < amount)
			return false;
		money -= amount;
		return true;
	}
	#endregion

	#region mineral
	public ulong getMineralAmount(ENUM.MineralId id) {
		return minerals[(int)id];
	}

	/// <summary>
	/// Only what fits under the max capacity is loaded; the rest is lost.
	/// </summary>
	public void loadMineral(ENUM.MineralId id, ulong amount) {
		ulong cur = (ulong)getCurCapacity();
		ulong max = getMaxCapacity();
		// The debug Viberanum can push the hold past its capacity.
		ulong room = cur < max ? max - cur : 0;
		if(amount > room)
			amount = room;
		minerals[(int)id] += amount;

		if(getCurCapacity() >= max && fullOfCapacityListener != null)
			fullOfCapacityListener();
	}

	/// <summary>
	/// Removes at most what is held and returns the amount removed.
	/// </summary>
	public ulong unloadMineral(ENUM.MineralId id, ulong amount) {
		if(amount > minerals[(int)id])
			amount = minerals[(int)id];
		minerals[(int)id] -= amount;

		if(amount > 0 && unloadOfCapacityListener != null)
			unloadOfCapacityListener();
		return amount;
	}

	// A double, so that ShopOfCargo can add an int rate to it and compare with the ulong maximum.
	public double getCurCapacity() {
		ulong sum = 0;
		for(int i=0;i<minerals.Length;i++)
			sum += minerals[i];
		return sum;
	}

	public ulong getMaxCapacity() {
		return ShopOfCargo.getInstance().getCargo_MaxCapacity(curCargo);
	}

	public void addFullOfCapacityListner(callBack f) {
		fullOfCapacityListener += f;
	}

	public void addUnloadOfCapacityListner(callBack f) {
		unloadOfCapacityListener += f;
	}

	/// <summary>
	/// Debug only: bypasses the capacity limit.
	/// </summary>
	public void vibranumincrease_debug() {
		minerals[(int)ENUM.MineralId.Viberanum] += 100000;
	}
	#endregion

	#region cargo
	public void equipCargo(ENUM.CargoId id) {
		curCargo = id;
	}

	public ENUM.CargoId getCurCargo() {
		return curCargo;
	}
	#endregion

	#region saveload
	/// <summary>
	/// ulong values are kept as strings, since PlayerPrefs only holds int, float and string.
	/// </summary>
	public void save() {
		PlayerPrefs.SetString("money_cargo", money.ToString());
		for(int i=0;i<minerals.Length;i++) {
			PlayerPrefs.SetString("mineral_cargo" + i.ToString(), minerals[i].ToString());
		}
		PlayerPrefs.SetInt("curCargo_cargo", (int)curCargo);
	}

	void load() {
		// On a first run the defaults stay: no money, an empty hold and BOX_SMALL.
		if(FileManager.isFirst())
			return;
		money = ulong.Parse(PlayerPrefs.GetString("money_cargo"));
		for(int i=0;i<minerals.Length;i++) {
			minerals[i] = ulong.Parse(PlayerPrefs.GetString("mineral_cargo" + i.ToString()));
		}
		curCargo = (ENUM.CargoId)PlayerPrefs.GetInt("curCargo_cargo");
	}
	#endregion

	void Awake() {
		FileManager.getInstance().addSaveFucns(save);
		instance = this;
		load();
	}

	public static Cargo getInstance() {
		return instance;
	}
}
