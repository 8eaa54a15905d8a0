using UnityEngine;

/// <summary>
/// Puts chests into the earth as the drill digs: a treasure chest every 5 km and a gold chest at
/// 25, 75, 125 … km, each only while no chest of its kind lies unopened. Chests are not saved.
/// </summary>
public class ChestManager : MonoBehaviour
{
	public GameObject prefab_chest, prefab_goldChest;

	// Set by the first chest of each kind opened since the game started (quests 6 and 8).
	public bool isreward_afterGameStart;
	public bool isreward_afterGameStart2;

	Chest chest;
	Chest goldChest;

	static ChestManager instance;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		Earth.getInstance().AddDigListener(dig);
	}

	void dig(int depth)
	{
		if (depth % 5 == 0 && chest == null)
			chest = makeChest(prefab_chest, depth);
		if (depth % 50 == 25 && goldChest == null)
			goldChest = makeChest(prefab_goldChest, depth);
	}

	Chest makeChest(GameObject prefab, int depth)
	{
		GameObject g = Object.Instantiate(prefab) as GameObject;
		g.SetActive(true);
		g.transform.position = new Vector3(g.transform.position.x, -ENUM.Unit.DEPTHUNIT * depth, g.transform.position.z);
		Chest c = g.GetComponent<Chest>();
		c.depth = depth;
		return c;
	}

	/// <summary>
	/// Treasure chest: 1000 + 500 × depth money. Gold chest: 100 + depth Viberanum.
	/// </summary>
	public void open(Chest c)
	{
		if (c.isGold) {
			Cargo.getInstance().loadMineral(ENUM.MineralId.Viberanum, 100 + (ulong)c.depth);
			isreward_afterGameStart2 = true;
			goldChest = null;
		} else {
			Cargo.getInstance().moneyIncrease(1000 + 500 * (ulong)c.depth);
			isreward_afterGameStart = true;
			chest = null;
		}
		Destroy(c.gameObject);
	}

	/// <summary>
	/// -1 when no gold chest lies unopened.
	/// </summary>
	public int getExistGoldchestDepth()
	{
		if (goldChest == null)
			return -1;
		return goldChest.depth;
	}

	public static ChestManager getInstance()
	{
		return instance;
	}
}
