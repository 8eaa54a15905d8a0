/*
 * Start instantiates each craft row under the grid, passing it the current purchase state and the
 * shared Panel_Cargo. It then sizes the container and lays out the grid. Async walks the stored
 * frames and resyncs each one.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Builds one craft frame per cargo id from 1 up to Last-1; id 0 is skipped.
/// </summary>
public class Panel_CargoCraft : MonoBehaviour {

	public GameObject prefab_Frame_CraftCargo;
	public UIGrid Grid_CraftCargo;
	public UIWidget Contaner;
	
	public Panel_Cargo parent;
	
	/// <summary>
	/// Holds the created GameObjects, which are cast back in Async. The list stays empty until
	/// Start runs.
	/// </summary>
	private ArrayList list_Frame = new ArrayList();
	
	void Start () 
	{
		for( int i = 1 ; i < (int)ENUM.CargoId.Last ; i++)
		{
			GameObject frame = NGUITools.AddChild(Grid_CraftCargo.gameObject, prefab_Frame_CraftCargo);
				
			frame.GetComponent<Frame_CraftCargo>().setFrame( ShopOfCargo.getInstance().getCargoPurchaseState((ENUM.CargoId) i),(ENUM.CargoId) i , parent);
			
			list_Frame.Add(frame);
		}
		
		// Height is cellHeight times the row count. For example, with Last at 6 and a cellHeight
		// of 100, five rows give 500.
		Contaner.height  = (int)(Grid_CraftCargo.cellHeight* (int)( ENUM.CargoId.Last -1)) ;
		Grid_CraftCargo.Reposition ();
	}
	
	public void Async()
	{
		// update panel refresh
		for( int i = 0 ; i < list_Frame.Count ; i++)
		{
			GameObject temp  = (GameObject) list_Frame[i] ;
			temp.GetComponent<Frame_CraftCargo>().Async();
		}
	} 
}
