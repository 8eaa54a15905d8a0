using UnityEngine;

public class Panel_MineralChanger : MonoBehaviour {

    public GameObject prefab_Frame_Mineral;
    public GameObject prefab_SectionDivide;
    public UIGrid Grid_Mineral;
    public UIGrid Grid_Section;
    public UIWidget Contaner;
    public UILabel label_curVibranum;
    Cargo cargo;

	// Use this for initialization
	void Start () {

        //generate frame mineral and section which puts space between frames.
        for (int i = 1; i < (int)ENUM.MineralId.Last; i++)
        {
            // Builds frames for every mineral except Viberanum, which gives 25 frames.
            if (i == (int)ENUM.MineralId.Viberanum)
                continue;

            GameObject go = NGUITools.AddChild(this.Grid_Mineral.gameObject, prefab_Frame_Mineral);
            go.GetComponent<Frame_changer>().setMineral((ENUM.MineralId)i);

            // One divider per odd id (1, 3, … 23, with 25 skipped), so 12 dividers, one for every
            // two frames.
            if (i % 2 == 1)
            {
                NGUITools.AddChild(this.Grid_Section.gameObject, prefab_SectionDivide);
            }
        }

        //resizing the frame and section.
        this.Contaner.height = (int)(Grid_Mineral.cellHeight * 26.0f);

        // The container height was set to 26 cells above, before the grids are laid out.
        this.Grid_Mineral.Reposition();
        this.Grid_Section.Reposition();

        cargo = Cargo.getInstance();
	}

     
    public void openMainPanel()
    {
        gameObject.SetActive(true);
    }

    //update the viberanum value which is total possesed viberanum.
    void Update()
    {
        // Rewritten every frame so the amount also reflects trades made elsewhere. It relies on
        // cargo being set in Start, which runs before the first Update.
        this.label_curVibranum.text = cargo.getMineralAmount(ENUM.MineralId.Viberanum).ToString();
      
    }
}
