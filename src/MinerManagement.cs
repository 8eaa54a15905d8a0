using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the miners in the scene in step with ShopOfMiner and loads what they mine into the cargo.
/// </summary>
public class MinerManagement : MonoBehaviour {

	static MinerManagement instance;

	// Local x distance between two miners standing side by side.
	const float MINER_GAP = 1f;

	/// <summary>
	/// Starting depth in km of each mineral layer; index i is mineral i+1, from Coal to
	/// Einsteinium3.
	/// </summary>
	static readonly int[] LAYER_DEPTH = {0, 10, 25, 40, 60, 80, 100, 200, 300, 500, 700, 900, 1200, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 7000};

	List<GameObject> miners = new List<GameObject>();
	ENUM.MinerId curMinerId = ENUM.MinerId.BasicMiner;
	// Mined units not yet loaded; only whole units go to the cargo.
	float mined = 0;

	public int getMinernumber() {
		return miners.Count;
	}

	public ENUM.MinerId getCurMinerId() {
		return curMinerId;
	}

	public void addMiner() {
		GameObject miner = Instantiate(ShopOfMiner.getInstance().getMinerPrefab(curMinerId)) as GameObject;
		miner.transform.parent = this.transform;
		miner.transform.localPosition = new Vector3(miners.Count * MINER_GAP, 0f, 0f);
		miners.Add(miner);
	}

	public void changeMiner(ENUM.MinerId id) {
		int number = miners.Count;
		for(int i=0;i<number;i++)
			Destroy(miners[i]);
		miners.Clear();

		curMinerId = id;
		for(int i=0;i<number;i++)
			addMiner();
	}

	ENUM.MineralId getMineralOfDepth(int depth) {
		int i = 0;
		while(i + 1 < LAYER_DEPTH.Length && depth >= LAYER_DEPTH[i + 1])
			i++;
		return (ENUM.MineralId)(i + 1);
	}

	void Start() {
		curMinerId = ShopOfMiner.getInstance().getCurMiner();
		int number = ShopOfMiner.getInstance().getHiredMinerNumber();
		for(int i=0;i<number;i++)
			addMiner();
	}

	void Update() {
		mined += ShopOfMiner.getInstance().getMinerSpeed(curMinerId) * miners.Count * Time.deltaTime;
		if(mined >= 1f) {
			Cargo.getInstance().loadMineral(getMineralOfDepth(Earth.getInstance().getdepth()), (ulong)mined);
			mined -= (int)mined;
		}
	}

	void Awake() {
		instance = this;
	}

	public static MinerManagement getInstance() {
		return instance;
	}
}
