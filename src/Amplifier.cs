using UnityEngine;

/// <summary>
/// A tap boosts the drill by the gadget's power for 10 seconds.
/// </summary>
public class Amplifier : UFOSTUFF
{
	private const float BOOSTTIME = 10f;

	float power;

	void Start()
	{
		asycWithUFOShop();
	}

	void OnMouseUpAsButton()
	{
		Drill.getInstance().productPower(power, BOOSTTIME);
	}

	public override void asycWithUFOShop()
	{
		power = UFOShop.getInstance().getPower(ENUM.UFO_Stuff.Amplifier);
	}
}
