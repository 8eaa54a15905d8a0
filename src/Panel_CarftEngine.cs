using UnityEngine;
using System.Collections;

/// <summary>
/// Lists every engine as a craft row and refreshes them together.
/// </summary>
public class Panel_CarftEngine : MonoBehaviour {
	ArrayList list_frame = new ArrayList();
	
	
	public GameObject prefab_frame_CarftEngine;
	
	public UIGrid Grid_CraftEngine;

	public UIWidget Contaner;
	
	public Panel_Drill parent;

	// Use this for initialization
	void Start () {
		
		// Id 0 is skipped, so Last minus one rows are created.
		for(int i=1; i<(int)ENUM.EngineId.Last; ++i){
			GameObject tmpEngineFrame = NGUITools.AddChild(Grid_CraftEngine.gameObject, prefab_frame_CarftEngine);
			tmpEngineFrame.GetComponent<Frame_CraftEngine>().setFrame(
				ShopOfDrill.getInstance().getEnginePurchaseState((ENUM.EngineId)i), 
				(ENUM.EngineId)i, parent);
			list_frame.Add(tmpEngineFrame);
		}

		// Height covers all rows: with Last 6 and cellHeight 100 this gives 500.
		Contaner.height = (int)(Grid_CraftEngine.cellHeight * ((int)ENUM.EngineId.Last-1));
		Grid_CraftEngine.Reposition();
		
	}
	
	public void Async(){
		for(int i=0; i< list_frame.Count; ++i){
			
			GameObject tmpEngineFrame = (GameObject)list_frame[i];
			tmpEngineFrame.GetComponent<Frame_CraftEngine>().Async();
			
		}
	}
	
}
