/*
 * A singleton confirm dialog for selling a mineral. Awake registers the instance, Start hides the
 * object, openUI sets the mineral and shows it, Update keeps the amount label current while
 * visible, and sell sells through ShopOfCargo before hiding.
 */
using UnityEngine;

public class panel_confirm : MonoBehaviour {

	public UISprite sprite_main;
	public UILabel label_number;
	
	private Cargo	cargo;
	private ENUM.MineralId id;
	
	/// <summary>
	/// Assigned in Awake, so getInstance returns null before any panel_confirm has woken, and the
	/// most recently woken one wins.
	/// </summary>
	private static panel_confirm instance;
	// Use this for initialization
	void Start () {
		cargo = Cargo.getInstance();
		
		// The object is hidden after Awake has registered it, so getInstance still returns it
		// while it is hidden.
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		label_number.text = cargo.getMineralAmount (id).ToString ();
	}
	
	public void openUI( ENUM.MineralId id_mineral)
	{
		// id must be set before showing, because Update reads it every frame once the object is
		// active.
		id = id_mineral;
		this.sprite_main.spriteName = id_mineral.ToString();
		label_number.text = cargo.getMineralAmount (id_mineral).ToString ();
		gameObject.SetActive (true);
	}
	public void sell()
	{
		ShopOfCargo.getInstance().sellMineral(id , Cargo.getInstance());
		gameObject.SetActive (false);
	
	}
	
	public void closepanel()
	{
		gameObject.SetActive (false);
	}
	
	void Awake()
	{
		instance = this;
	}
	
	public static panel_confirm getInstance()
	{
		return instance;
	}
	
}
