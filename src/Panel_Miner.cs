/*
 * Refreshes the hire list and, when one is assigned, the current-miner frame. OpenMainPanel shows
 * the panel and then refreshes it.
 */
using UnityEngine;

public class Panel_Miner : MonoBehaviour {

    public Panel_HireMiner panel_upgrade;
    public Frame_CurMiner frame_curMiner;

	public void Async()
	{
		this.panel_upgrade.Async ();
        
        if (this.frame_curMiner != null)
            this.frame_curMiner.Async();

	}


	public void OpenMainPanel()
	{
        gameObject.SetActive(true);
        this.Async();
	}
}
