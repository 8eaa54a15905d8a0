/*
 * Shows one miner entry in the hire list, with stars, cost, speed and lock, unlock or in-use
 * panels, and passes upgrade clicks to ShopOfMiner. Panel_HireMiner calls setFrame once right
 * after creating the entry. Later Async calls pick the purchase state again from the hired count
 * and the shop's current miner. setState turns that state into panel visibility.
 */
using UnityEngine;
public class Frame_Miner : MonoBehaviour {

    public UILabel lable_name;
    public UILabel lable_UpgradeCost;
    public UISprite sprite_main;
    public UILabel lable_power;

    public GameObject panel_lock;
    public GameObject panel_unlock;
    public GameObject panel_use;

    public UIGrid grid_star;
    public UISprite prefab_star;

    /// <summary>
    /// id is set only by setFrame, so setFrame must run before Async can pick the right state.
    /// </summary>
    ENUM.MinerId id;
    /// <summary>
    /// cargo is filled in Start, so it is null until this component's Start has run.
    /// </summary>
    Cargo cargo;
    public Panel_Miner parent_Panel;

	public void Upgrade()
	{
          if(ShopOfMiner.getInstance().UpgradeMiner(this.cargo,MinerManagement.getInstance()))
                  parent_Panel.Async();
	}
    
    /// <summary>
    /// Unlike Upgrade, this refreshes the parent panel whether or not the upgrade went through.
    /// </summary>
    public void UpgradeAsVibera()
    {
        Debug.Log("sdff");
        ShopOfMiner.getInstance().UpgradeMiner_AS_Vibera(this.cargo, MinerManagement.getInstance());
        this.parent_Panel.Async();
    }

	// Use this for initialization
	void Start () {
        this.cargo = Cargo.getInstance();
	}

    public void setFrame(ENUM.StateOfPurchase purchaseState, ENUM.MinerId id,Panel_Miner parent)
    {
        this.parent_Panel = parent;
        this.id = id;
        this.setState(purchaseState);

        this.lable_name.text = ShopOfMiner.getInstance().getMinerNameOfKorea(id);
        this.lable_UpgradeCost.text = ShopOfMiner.getInstance().getUpgradeCost(id).ToString("N0");
        this.sprite_main.spriteName = id.ToString();
        this.lable_power.text = ShopOfMiner.getInstance().getMinerSpeed(id).ToString();

        // The star count equals the enum's integer value, so an id of value 3 adds three stars.
        // The grid is repositioned after each star is added.
        for (int i = 0; i < ((int)id); i++)
        {
            NGUITools.AddChild(grid_star.gameObject, prefab_star.gameObject);
            this.grid_star.Reposition();
             
        }
    }
	public void Async()
	{
         // Until the hire limit is reached, every miner except BasicMiner stays locked whatever
         // the current level is.
         if (ShopOfMiner.getInstance().getHiredMinerNumber() < ShopOfMiner.maxHire && this.id != ENUM.MinerId.BasicMiner)
        {
             Debug.Log("1");
            this.setState(ENUM.StateOfPurchase.Lock);
            return;

            
        }
         else if ((int)id <= ((int)ShopOfMiner.getInstance().getCurMiner()))
        {
             Debug.Log("2");
            this.setState(ENUM.StateOfPurchase.Have);

            

        }
        else if ((int)id == ((int)ShopOfMiner.getInstance().getCurMiner()) + 1 )
        {
             Debug.Log("3");
            this.setState(ENUM.StateOfPurchase.Unlock);

          

        }
        else
        {
            Debug.Log("4");
            this.setState(ENUM.StateOfPurchase.Lock);
        }



      
    }

    /// <summary>
    /// Lock and Unlock leave panel_use untouched. Only Have sets it, and it is shown only when this
    /// id is MinerManagement's current miner.
    /// </summary>
    void setState(ENUM.StateOfPurchase state)
    {
        if (state == ENUM.StateOfPurchase.Lock)
        {
            this.panel_unlock.SetActive(false);
            this.panel_lock.SetActive(true);

        }
        else if(state == ENUM.StateOfPurchase.Unlock)
        {
            this.panel_unlock.SetActive(true);
            this.panel_lock.SetActive(false);
        }
        else if(state == ENUM.StateOfPurchase.Have)
        {
            this.panel_unlock.SetActive(false);
            this.panel_lock.SetActive(false);

            if (MinerManagement.getInstance().getCurMinerId() == this.id)
            {
                this.panel_use.SetActive(true);
            }
            else
            {
                this.panel_use.SetActive(false);
            }
        }
         
    }
     
}
