using UnityEngine;

public class mineralChanger : UFOSTUFF
{
	// Use this for initialization
	private void Start ()
	{
	}
	
	// Update is called once per frame
	private void Update ()
	{
	}

	/// <summary>
	/// Required override from UFOSTUFF; it does nothing here.
	/// </summary>
	public override void asycWithUFOShop ()
	{
	}

}
