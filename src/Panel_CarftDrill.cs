using UnityEngine;
using System.Collections;

public class Panel_CarftDrill : MonoBehaviour {
	ArrayList list_frame = new ArrayList();
	
	
	public GameObject prefab_frame_CarftDrill;
	
	public UIGrid Grid_CraftDrill;

	public UIWidget Contaner;

	public Panel_Drill parent;

	// Use this for initialization
	void Start () {
		
		// Id 0 is skipped, so Last minus one rows are created.
		for(int i=1; i<(int)ENUM.DrillId.Last; ++i){
			GameObject tmpDrillFrame = NGUITools.AddChild(Grid_CraftDrill.gameObject, prefab_frame_CarftDrill);
			tmpDrillFrame.GetComponent<Frame_CraftDrill>().setFrame(
				ShopOfDrill.getInstance().getDrillPurchaseState((ENUM.DrillId)i), 
				(ENUM.DrillId)i, parent);
			list_frame.Add(tmpDrillFrame);
		}
		
		// Height covers all rows: with Last 6 and cellHeight 100 this gives 500.
		Contaner.height = (int)(Grid_CraftDrill.cellHeight * ((int)ENUM.DrillId.Last-1));
		Grid_CraftDrill.Reposition();
		
	}
	
	public void Async(){
		for(int i=0; i< list_frame.Count; ++i){
			
			GameObject tmpDrillFrame = (GameObject)list_frame[i];
			tmpDrillFrame.GetComponent<Frame_CraftDrill>().Async();
			
		}
	}
	
}
