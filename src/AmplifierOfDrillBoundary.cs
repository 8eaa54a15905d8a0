using UnityEngine;

/// <summary>
/// Its power is the share of a hit's left-over that Earth carries into the next step.
/// </summary>
public class AmplifierOfDrillBoundary : UFOSTUFF
{
	float power;

	static AmplifierOfDrillBoundary instance;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		asycWithUFOShop();
	}

	public override void asycWithUFOShop()
	{
		power = UFOShop.getInstance().getPower(ENUM.UFO_Stuff.AmplifierOfDrillBoundary);
	}

	public float getPower()
	{
		return power;
	}

	/// <summary>
	/// null until the gadget is crafted.
	/// </summary>
	public static AmplifierOfDrillBoundary getInstance()
	{
		return instance;
	}
}
