/*
 * The quest tab panel. Each open_qq method hides every sub-panel and lock, then shows one tab.
 * Tabs 2 to 4 are gated by depth at 500, 3000 and 6000 and show a lock overlay below it. acync
 * refreshes every quest row, or only the rows whose questNum matches.
 */
using UnityEngine;

public class PanelControllTower : MonoBehaviour {

	public UiQuest_StateChange[] uis;
    public UIButton[] btns;
	public GameObject panel_qq1, panel_qq2, q2_lock, panel_qq3 , q3_lock;
	public GameObject panel_qq4, q4_lock;
	public void openPanel()
	{
		this.gameObject.SetActive(true);
	}
	
	public void open_qq1()
	{
		closesub();
		panel_qq1.SetActive(true);
		q2_lock.SetActive(false);
		q3_lock.SetActive(false);
		q4_lock.SetActive(false);
	}
	
	public void open_qq2()
	{
		closesub();
		
		q2_lock.SetActive(false);
			q3_lock.SetActive(false);
			q4_lock.SetActive(false);
			
		// The check is strictly less than, so depth 499 shows the lock while depth 500 opens the
		// tab.
		if(Earth.getInstance().getdepth() <500 )
		{
			q2_lock.SetActive(true);
			panel_qq2.SetActive(false);
		}
		else
		{
			q2_lock.SetActive(false);
			panel_qq2.SetActive(true);
		}
		
	}
	
	public void open_qq3()
	{
		closesub();
		q2_lock.SetActive(false);
		q3_lock.SetActive(false);
		q4_lock.SetActive(false);
		
		if(Earth.getInstance().getdepth() < 3000 )
		{
			q3_lock.SetActive(true);
			panel_qq3.SetActive(false);
		}
		else
		{
			q3_lock.SetActive(false);
			panel_qq3.SetActive(true);
		}
		
	}
	
	public void open_qq4()
	{
		closesub();
		q2_lock.SetActive(false);
		q3_lock.SetActive(false);
		q4_lock.SetActive(false);
		
		if(Earth.getInstance().getdepth() <6000 )
		{
			q4_lock.SetActive(true);
			panel_qq4.SetActive(false);
		}
		else
		{
			q4_lock.SetActive(false);
			panel_qq4.SetActive(true);
		}
		
	}
	
	public void closesub()
	{
		panel_qq1.SetActive(false);
		panel_qq2.SetActive(false);
		panel_qq3.SetActive(false);
		panel_qq4.SetActive(false);
		// Only q2_lock is hidden here; each open method clears q3_lock and q4_lock itself.
		q2_lock.SetActive(false);
	}
	
	
	public void acync()
	{	
			
		// Every quest row rereads its state from ControllCenter.
		for(int i = 0 ; i < uis.Length ;i++)
		{
			uis[i].Async();
		
		}
	}
	
	public void acync(int questNum)
	{
		// questNum is the quest number (1 to 40); the matching row is found by its own questNum.
		for(int i = 0 ; i < uis.Length ;i++)
			if(uis[i].questNum == questNum)
				uis[i].Async();
	}
	
}
