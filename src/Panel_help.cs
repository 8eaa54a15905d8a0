/*
 * Shows one help topic at a time inside a scrollable help panel. Each open method hides every
 * topic subpanel through panel_inactive, which also resets the scroll view, and then activates its
 * own subpanel. close turns scrolling back on through the Scrolling singleton and hides the whole
 * panel. Whenever the panel is enabled, OnEnable reads the Earth depth and shows or locks two
 * button groups at the 500 and 3000 thresholds.
 */
using UnityEngine;

public class Panel_help : MonoBehaviour {
	public GameObject panel_mineral;       //mineral
	public GameObject panel_earth;         //earth
	public GameObject panel_chest;         //chest
	public GameObject panel_goldchest;		//goldchest
	public GameObject panel_vibranum;		//vibranum
	public GameObject panel_save;			//save
	public UIScrollView scrollview;
	public GameObject panel_undergroundmonster;
	public GameObject panel_ufo;
	public GameObject panel_miner;
	public GameObject panel_gum;
	public GameObject panel_overtheEarth;
	public GameObject panel_town;
	public GameObject panel_wisp;
	public GameObject panel_unobtainum;
	public GameObject panel_dragonball;

	//lock
	public GameObject btns500km;
	public GameObject lock500km;
	public GameObject btns3000km;
	public GameObject lock3000km;

	/// <summary>
	/// openGum and opeOverTheEarth skip the UIparent open_panel_help call, so they only swap the
	/// visible subpanel.
	/// </summary>
	public void openGum(){
		panel_inactive();
		panel_gum.SetActive (true);
	}

	public void opeOverTheEarth(){
		panel_inactive ();
		panel_overtheEarth.SetActive (true);
	}

	public void openMiner(){
		// The remaining open methods call open_panel_help first, then hide everything, then show
		// their own subpanel; swapping the last two steps would hide the subpanel just shown.
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_miner.SetActive (true);
	}
	public void openUndergroundMonster(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_undergroundmonster.SetActive (true);
	}
	public void openufo(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_ufo.SetActive (true);
	}
	public void openundergroundtower(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_town.SetActive (true);
	}
	public void openwisp(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_wisp.SetActive (true);
	}
	public void openunobtinium(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_unobtainum.SetActive (true);
	}
	public void opendragonbal(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_dragonball.SetActive (true);
	}

	public void openMineral(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_mineral.SetActive(true);
	}
	public void openEarth(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_earth.SetActive(true);
	}
	public void openChest(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_chest.SetActive(true);
	}
	public void openGoldchest(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_goldchest.SetActive(true);
	}
	public void openVibra(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_vibranum.SetActive(true);
	}
	public void openSave(){
		UIparent.getInstance().open_panel_help();
		panel_inactive();
		panel_save.SetActive(true);
	}

	public void close(){
		Scrolling.getInstance().scrollingAble();
		this.gameObject.SetActive (false);
	}

	public void open(){
		this.gameObject.SetActive (true);
	}

	/// <summary>
	/// Every topic subpanel must be listed here, otherwise a newly added one would stay visible
	/// next to the next topic opened.
	/// </summary>
	public void panel_inactive(){
		scrollview.ResetPosition();
		panel_ufo.SetActive(false);
		panel_undergroundmonster.SetActive(false);
		panel_mineral.SetActive(false);
		panel_earth.SetActive(false);
		panel_chest.SetActive(false);
		panel_goldchest.SetActive(false);
		panel_vibranum.SetActive(false);
		panel_save.SetActive(false);
		panel_miner.SetActive(false);
		panel_wisp.SetActive(false);
		panel_dragonball.SetActive(false);
		panel_town.SetActive(false);
		panel_unobtainum.SetActive(false);
		panel_gum.SetActive(false);
		panel_overtheEarth.SetActive(false);
	}

	/// <summary>
	/// Later checks override earlier ones. At depth 4000, both button groups are shown. At depth
	/// 1000, the 500 group is shown and the last check locks the 3000 group. At depth 500 or less,
	/// both groups are locked. Without the last check, the 3000 objects would keep their previous
	/// state between 500 and 3000.
	/// </summary>
	void OnEnable(){

		//hardcoded depth thresholds
		if(Earth.getInstance().getdepth() > 500){
			btns500km.SetActive(true);
			lock500km.SetActive(false);
		}
		if(Earth.getInstance().getdepth() > 3000){
			btns500km.SetActive(true);
			lock500km.SetActive(false);
			btns3000km.SetActive(true);
			lock3000km.SetActive(false);	
		}
		if(Earth.getInstance().getdepth() <= 500){
			btns500km.SetActive(false);
			lock500km.SetActive(true);
			btns3000km.SetActive(false);
			lock3000km.SetActive(true);	
		}
		if(Earth.getInstance().getdepth() >= 500 && Earth.getInstance().getdepth() <= 3000){
			btns3000km.SetActive(false);
			lock3000km.SetActive(true);	
		}
	}

}
