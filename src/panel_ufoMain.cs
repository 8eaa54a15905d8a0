using UnityEngine;

public class panel_ufoMain : MonoBehaviour
{
	/// <summary>
	/// The eight gadget panels: panel_Amplifier, panel_timeMachine, panel_MineralChanger,
	/// panel_GoldChestDetector, panel_MoneyCollector, panel_amplifierboundary, panel_tradeLicense,
	/// panel_Artificial.
	/// </summary>
	public GameObject[] panels;

	public void openMainPanel()
	{
		gameObject.SetActive(true);
		for (int i = 0; i < panels.Length; i++)
			panels[i].SetActive(true);
	}
}
