/*
 * Drill screen controller that holds a static reference to itself, shows or hides a warning panel
 * and keeps the drill labels current. Async refreshes the three current-part profile frames, the
 * three craft panels and the total power label. The Open_Panel_* methods switch which craft panel
 * is visible and play a click sound.
 */
using UnityEngine;

public class Panel_Drill : MonoBehaviour {

	private static  Panel_Drill instance;








	void Start () {
		this.Async();
	}
	
	private void Awake()
	{
		// The most recent Awake replaces the stored instance, and getInstance returns null until
		// some instance has run Awake.
		instance = this;
	}

	public static  Panel_Drill getInstance()
	{
		return instance;
	}

    public GameObject panel_gumWarning;

	public void close_gumWarning()
	{
		this.panel_gumWarning.SetActive(false);
	}

	public void open_gumWarning()
	{
		this.panel_gumWarning.SetActive(true);
	}

    public UILabel label_totalPower;

	public void openMainPanel()
	{
        gameObject.SetActive(true);
        // Activating the object again does not rerun Start, so Async is called here to bring the
        // labels up to date.
        this.Async();
	}
	
	public void Async()
	{

        this.frame_curdrill.Async();
        this.frame_curEngine.Async();
        this.frame_curFan.Async();
        this.panel_carftDrill.Async();
        this.panel_carftfan.Async();
        this.panel_craftEngine.Async();
        this.label_totalPower.text = Drill.getInstance().getCurPower().ToString();
	}
     
    public GameObject Panel_CraftDrill;
    public GameObject Panel_CraftEngine;
    public GameObject Panel_CraftFan;
    public Frame_CurDrillProfile frame_curdrill;
    public Frame_CurEngineProfile frame_curEngine;
    public Frame_CurFanProfile frame_curFan;

    public Panel_CarftDrill panel_carftDrill;
    public Panel_CarftEngine panel_craftEngine;
    public Panel_CraftFan panel_carftfan;

    public void Open_Panel_CraftDrill()
    {
        // After each of these three methods exactly one craft panel is active and the other two
        // are hidden.
        this.Panel_CraftDrill.SetActive(true);
        this.Panel_CraftFan.SetActive(false);
        this.Panel_CraftEngine.SetActive(false);
        SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.click);
    }

    public void Open_Panel_CraftEngine()
    {
        this.Panel_CraftDrill.SetActive(false);
        this.Panel_CraftFan.SetActive(false);
        this.Panel_CraftEngine.SetActive(true);
        SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.click);
    }

    public void Open_Panel_CraftFan()
    {
        this.Panel_CraftDrill.SetActive(false);
        this.Panel_CraftFan.SetActive(true);
        this.Panel_CraftEngine.SetActive(false);
        SoundManager.getInstance().playSoundOnShop(SoundManager.SOUND.click);
    }
}
