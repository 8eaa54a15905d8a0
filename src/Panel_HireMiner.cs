/*
 * Builds the miner hire list in Start, adding one Frame_Miner for each MinerId from
 * present_startMiner through present_lastMiner. Each frame is given a first state, kept in
 * frame_MinerList and stacked on the grid. Async forwards a refresh to every stored frame, so
 * their states can change after the list is built.
 */
using UnityEngine;
using System.Collections;

public class Panel_HireMiner : MonoBehaviour
{

    public GameObject prefab_frame_CarftDrill;
    public UIGrid Grid_Frames;
    public UIWidget Contaner;
    public Panel_Miner parent;
    public ENUM.MinerId present_startMiner;
    public ENUM.MinerId present_lastMiner;

    /// <summary>
    /// Async casts each entry to Frame_Miner, so only Frame_Miner components may be added here.
    /// </summary>
    public ArrayList frame_MinerList = new ArrayList();


    public void Async()
    {
        for (int i = 0; i < this.frame_MinerList.Count; i++)
        {
            Frame_Miner frame = (Frame_Miner)this.frame_MinerList[i];
            frame.Async();
        }
    }

    void Start()
    {

        // With fewer than ten hired the range includes present_lastMiner. BasicMiner starts as Have
        // and all others as Lock.
        if (ShopOfMiner.getInstance().getHiredMinerNumber() < 10)
        {
            for (int i = (int)this.present_startMiner; i <= (int)this.present_lastMiner; i++)
            {
                GameObject go = NGUITools.AddChild(Grid_Frames.gameObject, prefab_frame_CarftDrill);
                frame_MinerList.Add(go.GetComponent<Frame_Miner>());
                if (i == (int)ENUM.MinerId.BasicMiner)
                    go.GetComponent<Frame_Miner>().setFrame(ENUM.StateOfPurchase.Have, (ENUM.MinerId)i, parent);
                else
                    go.GetComponent<Frame_Miner>().setFrame(ENUM.StateOfPurchase.Lock, (ENUM.MinerId)i, parent);
            }
        }
        else
        {

            // Here too the range includes present_lastMiner.
            for (int i = (int)this.present_startMiner; i <= (int)this.present_lastMiner; i++)
            {
                GameObject go = NGUITools.AddChild(Grid_Frames.gameObject, prefab_frame_CarftDrill);
                this.frame_MinerList.Add(go.GetComponent<Frame_Miner>());
                // Example with the current miner at value 3: ids up to 3 start as Have, id 4 as
                // Unlock and the rest as Lock.
                if (i <= ((int)ShopOfMiner.getInstance().getCurMiner()))
                    go.GetComponent<Frame_Miner>().setFrame(ENUM.StateOfPurchase.Have, (ENUM.MinerId)i, parent);
                else if(i == ((int)ShopOfMiner.getInstance().getCurMiner() + 1))
                    go.GetComponent<Frame_Miner>().setFrame(ENUM.StateOfPurchase.Unlock, (ENUM.MinerId)i, parent);
                else
                    go.GetComponent<Frame_Miner>().setFrame(ENUM.StateOfPurchase.Lock, (ENUM.MinerId)i, parent);

            }

        }

        // The container height is always eleven cell heights, whatever number of frames was built.
        this.Contaner.height = (int)(Grid_Frames.cellHeight * 11.0f);

        this.Grid_Frames.Reposition();

        // This refresh applies Frame_Miner.Async's rules to every frame at once, so these states
        // can replace the first states set above.
        this.Async();
    }
}
