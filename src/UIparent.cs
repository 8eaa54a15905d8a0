/*
 * Central hub for the in-game panels. Every open method returns early while disabled. Otherwise it
 * calls closePanel to hide all panels and re-enable scrolling, then beforeOpen to play a click,
 * show the blocking background and stop scrolling, and finally opens its own panel. A static
 * instance set in Awake gives other scripts access to it. It also pools km labels under parent and
 * creates depth labels on request.
 */
using UnityEngine;
using System.Collections;

public class UIparent : MonoBehaviour

{
	/// <summary>
	/// Number of km labels created into the pool at Start, and again by getLabel_km when the pool
	/// is empty.
	/// </summary>
	private const int MAX_LIST = 10;

	public ArrayList list_Label_km = new ArrayList ();
	/// <summary>
	/// When true, every open method returns at once. It is set by panel_disable, cleared by
	/// panel_able, and starts false.
	/// </summary>
	private bool disable;

	public Camera gui_Cam;
	public UILabel prefab_label_km;
	public GameObject parent;
	public Panel_Miner panel_miner;
	public Panel_Cargo panel_cargo;
	public Panel_Drill panel_drill;

	public GameObject panel_menu;
	public Panel_MineralChanger panel_mineralChanger;
	public PanelControllTower panel_controlltower;
	public Panel_help panel_help;
	public GameObject background_disable;
	public GameObject prefab_talkbox;

	/// <summary>
	/// Toggled by panel_adjust. It is hidden from the Inspector, so it starts false on each run.
	/// </summary>
	[HideInInspector]
	public bool isMineralSafe;


	public panel_ufoMain panel_ufo;
	public GameObject panel_adjust;
	public GameObject prefab_label_depth;

	// Use this for initialization
	private void Start ()
	{
		// Each pooled label is a child of parent and starts inactive.
		for (int i = 0; i < MAX_LIST; i++) {
			GameObject g_label = NGUITools.AddChild (parent, prefab_label_km.gameObject);
			list_Label_km.Add (g_label);
			g_label.SetActive (false);
		}
	}



	/// <summary>
	/// Creates a talkbox under the GUI camera, 20 units below its origin at unit scale, and raises
	/// the NGUI depth of its widgets by 30. The caller owns the returned object.
	/// </summary>
	public GameObject getinstance_Talkbox ()
	{
		GameObject t = UnityEngine.Object.Instantiate (prefab_talkbox) as GameObject;
		t.transform.parent = gui_Cam.gameObject.transform;
		t.transform.localPosition = new Vector3 (0, -20, 0);
		t.transform.localScale = new Vector3 (1, 1, 1);
		NGUITools.AdjustDepth (t, 30);
		return t;
	}

	public void panel_disable ()
	{
		disable = true;
	}

	public void panel_able ()
	{
		disable = false;
	}


	public void beforeOpen ()
	{
		SoundManager.getInstance ().playSoundOnShop (SoundManager.SOUND.click);
		background_disable.SetActive (true);
		Scrolling.getInstance ().scrollingDisable ();
	}

	public void beforeClose ()
	{
		background_disable.SetActive (false);
		Scrolling.getInstance ().scrollingAble ();
	}

	/// <summary>
	/// Hides every panel whether or not it is open, so opening any panel always replaces the
	/// current one.
	/// </summary>
	public void closePanel ()
	{
		beforeClose ();

		Scrolling.getInstance ().scrollingAble ();
		SoundManager.getInstance ().playSoundOnShop (SoundManager.SOUND.click);
		panel_miner.gameObject.SetActive (false);
		panel_cargo.gameObject.SetActive (false);
		panel_drill.gameObject.SetActive (false);
		panel_ufo.gameObject.SetActive (false);
		panel_menu.SetActive (false);
		panel_controlltower.gameObject.SetActive (false);
		panel_help.gameObject.SetActive (false);
		panel_mineralChanger.gameObject.SetActive (false);
		panel_adjust.SetActive (false);

	}

	public void open_panel_mineralchanger ()
	{
		if (disable)
			return;
		closePanel ();
		beforeOpen ();
		panel_mineralChanger.openMainPanel ();
	}

	public void open_panel_adjust ()
	{
		if (disable)
			return;
		closePanel ();
		beforeOpen ();
		panel_adjust.SetActive (true);
	}

	public void open_panel_ufo ()
	{
		if (disable)
			return;
		closePanel ();
		beforeOpen ();

		panel_ufo.openMainPanel ();
	}

	public void open_panel_help ()
	{
		if (disable)
			return;
		
		closePanel ();
		beforeOpen ();

		panel_help.open ();

	}

	public void openConstrollTower ()
	{
		if (disable)
			return;
		
		closePanel ();
		beforeOpen ();
		panel_controlltower.openPanel ();

	}

	public void openMenu ()
	{
		if (disable)
			return;
		// Saves before the menu is shown, then confirms with a toast.
		FileManager.getInstance ().save ();
		closePanel ();
		beforeOpen ();
		AndroidManager.getInstance.toast ("saved.");
		panel_menu.SetActive (true);
	}

	public void OpenMinerPanel ()
	{
		if (disable)
			return;
		closePanel ();
		beforeOpen ();

		panel_miner.OpenMainPanel ();
	}

	public void OpenCargoPanel ()
	{
		if (disable)
			return;
		closePanel ();
		beforeOpen ();

		panel_cargo.Open_MainPanel ();
	}

	public void OpenDrillPanel ()
	{
		if (disable)
			return;
		closePanel ();
		beforeOpen ();
		

		panel_drill.openMainPanel ();
	}

	public void seveAndExit ()
	{
		SoundManager.getInstance ().playSoundOnShop (SoundManager.SOUND.click);
		FileManager.getInstance ().saveAndExit ();
	}

	/// <summary>
	/// The pool is refilled only when empty and is not used for the result. The returned object is
	/// a new depth-label instance whose text comes from km, e.g. km 12 gives "  12km" with two
	/// leading spaces.
	/// </summary>
	public GameObject getLabel_km (int km)
	{
		if (list_Label_km.Count == 0) {
			for (int i = 0; i < MAX_LIST; i++) {
				GameObject g_label = NGUITools.AddChild (parent, prefab_label_km.gameObject);
				list_Label_km.Add (g_label);
				g_label.SetActive (false);
			}
		}


		GameObject g = GameObject.Instantiate (prefab_label_depth) as GameObject;
		g.GetComponent<TextMesh> ().text = "  " + km + "km";
		return g;

	}

	private static UIparent instance;

	private void Awake ()
	{
		// Set in Awake so that other scripts can call getInstance from their Start. Before this
		// Awake runs, getInstance returns null.
		instance = GetComponent<UIparent> ();

	}

	public static UIparent getInstance ()
	{
		return instance;
	}
}
