using UnityEngine;

/// <summary>
/// Travels between the surface (its start y) and the drill at its power in units a second, and
/// sells everything in the cargo each time it is back at the surface.
/// </summary>
public class MoneyCollector : UFOSTUFF
{
	float power;
	float surfaceY;
	bool isGoingDown = true;

	static MoneyCollector instance;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		surfaceY = transform.position.y;
		asycWithUFOShop();
	}

	void Update()
	{
		float y = transform.position.y;
		if (isGoingDown) {
			y -= power * Time.deltaTime;
			if (y <= Drill.getInstance().transform.position.y) {
				y = Drill.getInstance().transform.position.y;
				isGoingDown = false;
			}
		} else {
			y += power * Time.deltaTime;
			if (y >= surfaceY) {
				y = surfaceY;
				isGoingDown = true;
				sellAll();
			}
		}
		transform.position = new Vector3(transform.position.x, y, transform.position.z);
	}

	void sellAll()
	{
		Cargo cargo = Cargo.getInstance();
		// Empty minerals are skipped, since sellMineral plays the fail sound for them.
		for (int i = 1; i < (int)ENUM.MineralId.Last; i++)
			if (cargo.getMineralAmount((ENUM.MineralId)i) > 0)
				ShopOfCargo.getInstance().sellMineral((ENUM.MineralId)i, cargo);
	}

	public override void asycWithUFOShop()
	{
		power = UFOShop.getInstance().getPower(ENUM.UFO_Stuff.MoneyCollector);
	}

	public static MoneyCollector getInstance()
	{
		return instance;
	}
}
