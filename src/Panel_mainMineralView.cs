/*
 * Fills the grid at Start with one mineral frame per MineralId below Last and adds a background
 * section for every odd id. It then listens to Cargo capacity events to loop a white-to-red color
 * tween while the cargo is full and to reset it on unload.
 */
using UnityEngine;

public class Panel_mainMineralView : MonoBehaviour {
	public GameObject prefab_frameMineralSimple;
	public GameObject prefab_sectionSaprate;
	public UIGrid grid;
	public UIGrid gridBacground;
	public UIWidget Contaner;
	public UILabel[] label_capacityPercent;
	public GameObject tweenMaxCapacity;
	private Cargo cargo;
	private bool full = false;
	private TweenColor tween;
	void Start () {
		cargo = Cargo.getInstance ();
		// Ids start at 1. If Last were 5, ids 1 to 4 would give four frames and two background
		// sections, for i=1 and i=3.
		for(int i=1; i< (int)ENUM.MineralId.Last; i++){
			GameObject fm = NGUITools.AddChild(grid.gameObject, prefab_frameMineralSimple);
			fm.GetComponent<frame_mineralMainScreen>().setFrame((ENUM.MineralId)i);
			if (i % 2 == 1) {
								NGUITools.AddChild(gridBacground.gameObject, prefab_sectionSaprate);
						}
		}
		Contaner.height = (int)(grid.cellHeight * 26);
		grid.Reposition ();
		gridBacground.Reposition (); 
		cargo.addFullOfCapacityListner (OnFullOfCapacity);
		cargo.addUnloadOfCapacityListner (OnUnload);
		tween = tweenMaxCapacity.GetComponent<TweenColor>();

	}

	void OnFullOfCapacity(){
		full = true;
		tween.enabled = true;
		tween.from = Color.white;
		tween.to = Color.red;
		tween.duration = 0.5f;
		tween.style = UITweener.Style.Loop;
	}

	void OnUnload(){
		full = false;
		tween.ResetToBeginning ();
		tween.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		if (full) {
			OnFullOfCapacity();		
		}
	}
}
