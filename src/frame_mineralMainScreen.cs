using UnityEngine;

public class frame_mineralMainScreen : MonoBehaviour

{

	public UILabel number;
	public UISprite sprite;
    private ENUM.MineralId id;
    private Cargo cargo;

	// Use this for initialization
	public void setFrame (ENUM.MineralId id)
	{
		sprite.spriteName = id.ToString ();
		number.text = "0";
		this.id = id;
	}

	private void Start ()
	{
		cargo = Cargo.getInstance ();
	}


	// Update is called once per frame
	private void Update ()
	{
		// Reads the amount every frame, so setFrame must run before the first Update or id stays
		// at its default.
		number.text = cargo.getMineralAmount (id).ToString ();
	}

}
