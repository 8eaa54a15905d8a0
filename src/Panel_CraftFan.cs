using UnityEngine;
using System.Collections;

/// <summary>
/// Lists every fan as a craft row and refreshes them together.
/// </summary>
public class Panel_CraftFan : MonoBehaviour {

	ArrayList list_frame = new ArrayList();


	public GameObject prefab_frame_CarftFan;

	public UIGrid Grid_CraftFan;


	public UIWidget Contaner;

	public Panel_Drill parent;

	// Use this for initialization
	void Start () {

		// Id 0 is skipped, so Last minus one rows are created.
		for(int i=1; i<(int)ENUM.FanId.Last; ++i){
			GameObject tmpFanFrame = NGUITools.AddChild(Grid_CraftFan.gameObject, prefab_frame_CarftFan);
			tmpFanFrame.GetComponent<Frame_CraftFan>().setFrame(
				ShopOfDrill.getInstance().getFanPurchaseState((ENUM.FanId)i), 
				(ENUM.FanId)i, parent);
			list_frame.Add(tmpFanFrame);
		}

		// Height covers all rows: with Last 6 and cellHeight 100 this gives 500.
		Contaner.height = (int)(Grid_CraftFan.cellHeight * ((int)ENUM.FanId.Last-1));
		Grid_CraftFan.Reposition();

		// Toggling the object off and on makes it re-run its enable handling after the rows have
		// been added.
		gameObject.SetActive(false);
		gameObject.SetActive(true);
	}

	public void Async(){
		for(int i=0; i< list_frame.Count; ++i){

			GameObject tmpFanFrame = (GameObject)list_frame[i];
			tmpFanFrame.GetComponent<Frame_CraftFan>().Async();

		}
	}

}
