/*
 * The cargo shop screen. It switches between the mineral-sell and cargo-craft sub-panels, shows
 * the trade license count, and turns scrolling off while open. Async fans out to the craft list
 * and the current-cargo profile, and the rows call it after each unlock, craft or equip.
 */
using UnityEngine;

public class Panel_Cargo : MonoBehaviour {

	public GameObject Panel_MineralSell;
	public GameObject Panel_CargoCraft;
	
	/* COMPONENT */
	public	Panel_CargoCraft panel_craft;
	public	Frame_CurCargoProfile panel_curCargo;

	public UILabel label_tradelicense;
	
	public void Async()
	{
		panel_craft.Async();
		panel_curCargo.Async();
	}
	
	public void Open_MainPanel()
	{
		// The license power is cast to int before it is shown after the "x".
		label_tradelicense.text ="x" + (int)UFOShop.getInstance().getPower(ENUM.UFO_Stuff.TradeLicense);
		
		Async();
		// ClosePanel_CargoCraft re-enables scrolling, so scrollingDisable must come after it.
		ClosePanel_CargoCraft();
		
		this.gameObject.SetActive(true);
		
		Scrolling.getInstance().scrollingDisable();
	}
	
	public void openPanel_MineralSell()
	{
		
		label_tradelicense.text ="x" + (int)UFOShop.getInstance().getPower(ENUM.UFO_Stuff.TradeLicense);
		
		this.Panel_CargoCraft.SetActive(false);
		this.Panel_MineralSell.SetActive(true);
		SoundManager.getInstance().playSoundOnShop( SoundManager.SOUND.click );
	}
	
	public void openPanel_CargoCraft()
	{
		
		
		SoundManager.getInstance().playSoundOnShop( SoundManager.SOUND.click );
		
		// The craft panel toggles: if it is shown, the screen falls back to mineral sell.
		if( !Panel_CargoCraft.activeSelf){	// if panelCargocraft is close. open the panel
			Panel_CargoCraft.SetActive(true);
			Panel_MineralSell.SetActive(false);
		}
		else{ // if panelCargocraft is open. close the panel
			// openPanel_MineralSell plays its own click, so this path plays the click twice.
			openPanel_MineralSell();
			
		}
		Async();
	}
	
	public void ClosePanel_CargoCraft()
	{	
		Scrolling.getInstance ().scrollingAble ();
		
		this.Panel_CargoCraft.SetActive(false);	
		this.Panel_MineralSell.SetActive(true);
	}
	public void ClosePanel_MineralSell()
	{
		
		this.Panel_CargoCraft.SetActive(true);
		this.Panel_MineralSell.SetActive(false);
	}
	
}
