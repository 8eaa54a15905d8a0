using UnityEngine;

/// <summary>
/// While on, shoots the time machine as soon as it is charged. It starts on once crafted.
/// </summary>
public class ArtificialInteligence : UFOSTUFF
{
	bool isOn = true;

	static ArtificialInteligence instance;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		// The time machine may not be crafted yet; until then its instance is null.
		if (isOn && TimeMachine.getInstance() != null && TimeMachine.getInstance().getisCharged())
			TimeMachine.getInstance().shoot();
	}

	/// <summary>
	/// It has no power to read.
	/// </summary>
	public override void asycWithUFOShop()
	{
	}

	public void on()
	{
		isOn = true;
	}

	public void off()
	{
		isOn = false;
	}

	public static ArtificialInteligence getInstance()
	{
		return instance;
	}
}
