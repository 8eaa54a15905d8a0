/*
 * Start builds one Frame_Mineral per mineral id from 1 up to Last-1, adds a section divider for
 * every two rows, sizes the container to the row count, and lays out both grids.
 */
using UnityEngine;

public class Panel_mineralSell : MonoBehaviour {

	public GameObject prefab_Frame_Mineral;
	public GameObject prefab_SectionDivide;

	public UIGrid Grid_Mineral;
	public UIGrid Grid_Section;

	public UIWidget Contaner;
	
	void Start () 
	{
		for( int i = 1 ; i < (int)ENUM.MineralId.Last ; i++)
		{
			GameObject frame = NGUITools.AddChild(Grid_Mineral.gameObject, prefab_Frame_Mineral);
				
			frame.GetComponent<Frame_Mineral>().setMineral( (ENUM.MineralId) i );
			// Odd ids add a divider, so seven minerals give dividers at ids 1, 3, 5 and 7, four in
			// all.
			if( i % 2== 1)
			{
				NGUITools.AddChild(Grid_Section.gameObject, prefab_SectionDivide);
			}
			
		}
		
		// Height is cellHeight times the number of mineral rows.
		Contaner.height  = (int)(Grid_Mineral.cellHeight* (int)(ENUM.MineralId.Last-1)) ;
		Grid_Mineral.Reposition();
		Grid_Section.Reposition();
		
	}
}
