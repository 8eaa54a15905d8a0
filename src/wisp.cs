/*
 * Drives a swarm of up to 32 wisp sprites that mines unobtanium and grows or shrinks over time.
 * The visible count curNumber is treated as a power of two from 1 to 32. Doubling it splits every
 * visible group of children in two and slides the halves apart, and halving it slides pairs back
 * together, both animated with iTween. Each frame, Update adds mined amount in proportion to
 * curNumber and level and keeps the swarm at a fixed offset under the earth's depth. One coroutine
 * moves whole units into the Cargo every second, and another runs the timer in which a click
 * doubles the swarm or, if no click comes, the swarm halves. Count, level and timer are saved to
 * PlayerPrefs through a callback registered with FileManager, and are restored in Awake before
 * Start rebuilds the layout.
 */
using UnityEngine;
using System.Collections;

public class wisp : MonoBehaviour {

    /// <summary>
    /// Distance each child moves at the first two split levels: along x when going to 2 and along y
    /// when going to 4. Later levels use 0.8 and then 1.6, so each split spreads groups twice as
    /// far as the last split on the same axis.
    /// </summary>
    private const float interval = 0.4f;
    /// <summary>
    /// Length in seconds of every iTween move started by seperate and merge.
    /// </summary>
    private const float time = 2.8f;
    /// <summary>
    /// Seconds of the yellow countdown before a doubling is offered. It is also the divisor for the
    /// progress bar ratio, so 150 seconds left shows a half-full bar.
    /// </summary>
    private const float remainTimeToProliferation_max = 300f;
    /// <summary>
    /// Scale on the mining rate in Update. With level 1 and one wisp it gives 0.2 unobtanium per
    /// second.
    /// </summary>
    private const float collectspeed = 0.2f;
    /// <summary>
    /// How far below the depth line the swarm settles in Update.
    /// </summary>
    private const float offsetBelowDepth = 3.5f;
    /// <summary>
    /// Length, in one-second steps, of the red window in which a click doubles the swarm. If the
    /// window runs out, the swarm halves instead.
    /// </summary>
    private const int decreaseTime = 180;

    /// <summary>
    /// Parent whose first 32 children are the wisps. Start reads children 0 to 31, so the parent
    /// needs at least that many.
    /// </summary>
    public GameObject wispsP;

    private Cargo cargo;
    private Earth earth;

    /// <summary>
    /// Number of wisps shown. Start, seperate and merge handle only 1, 2, 4, 8, 16 and 32, and
    /// after load the count changes only by doubling or halving.
    /// </summary>
    private int curNumber = 1;
    /// <summary>
    /// Seconds left in the yellow countdown. Awake replaces this initial value with the maximum
    /// before load runs, and the coroutine opens its red window only when this equals exactly 0.
    /// </summary>
    private float remainTimeToProliferation = 10f;
    /// <summary>
    /// Children of wispsP in index order. They form blocks of 32/curNumber consecutive indices, and
    /// all members of a block move together so the hidden ones stay under the shown first one.
    /// </summary>
    private GameObject[] wisps = new GameObject[32];
    /// <summary>
    /// Mined amount not yet handed to the cargo. After each collect pass only its fractional part
    /// stays here.
    /// </summary>
    private float unobtanium;

    /// <summary>
    /// Bar driven by the timer coroutine: yellow with the remaining share of 300 seconds, then red
    /// with the remaining share of the 180-step window.
    /// </summary>
    public progressBar progbar;
    /// <summary>
    /// True only while the red window is open. proliferation checks it and clears it, and clearing
    /// it is how the coroutine learns a doubling happened.
    /// </summary>
    private bool proliferationAble;

    private float multi = 1f;
    /// <summary>
    /// Raises the mining rate by upgradeSpeedUnit for each level above 1. For example, level 3
    /// gives a factor of 1 + 2 * 0.1 = 1.2.
    /// </summary>
    private float level = 1f;
    private float upgradeSpeedUnit = 0.1f;

    /// <summary>
    /// PlayerPrefs key written by save. load treats an empty value under it as no saved state and
    /// keeps Awake's defaults.
    /// </summary>
    public static readonly string isFirst = "wispFirst";

    /// <summary>
    /// Called through FileManager after Awake registers it. It writes the marker key plus count,
    /// level and seconds left, each stored as text from ToString.
    /// </summary>
    public void save()
    {
        PlayerPrefs.SetString(isFirst, "no");
        PlayerPrefs.SetString("wisps_number",curNumber.ToString());
        PlayerPrefs.SetString("wisps_level",level.ToString());
        PlayerPrefs.SetString("wisps_remainTimeToProliferation",remainTimeToProliferation.ToString());
    }

    /// <summary>
    /// Restores what save wrote. It returns before any parsing when the marker is empty, so a first
    /// run keeps the values Awake just set.
    /// </summary>
    void load()
    {
        if (PlayerPrefs.GetString(wisp.isFirst) == string.Empty)
            return;

        curNumber = int.Parse(PlayerPrefs.GetString("wisps_number"));
        level = int.Parse(PlayerPrefs.GetString("wisps_level"));
        remainTimeToProliferation = float.Parse(PlayerPrefs.GetString("wisps_remainTimeToProliferation"));
    }

    /// <summary>
    /// Defaults are set first so that, without saved data, load leaves one wisp at level 1 with the
    /// full 300-second countdown. Awake runs before Start, so Start lays out whatever count was
    /// loaded.
    /// </summary>
    void Awake()
    {
        curNumber = 1;
        level = 1;
        remainTimeToProliferation = remainTimeToProliferation_max;
        load();
        // Registers save so FileManager can write this swarm's state along with the rest of the
        // game.
        FileManager.getInstance().addSaveFucns(save);
    }

	/// <summary>
	/// Builds the layout for the loaded count, places the swarm under the current depth and starts
	/// the two endless coroutines.
	/// </summary>
	void Start () {
        // Every child is hidden and then child 0 is shown. This gives the one-wisp layout that the
        // split calls below build on.
        for (int i = 0; i < 32; i++)
        {
            wisps[i] = wispsP.transform.GetChild(i).gameObject;
            wisps[i].GetComponent<Renderer>().enabled = false;
            if (i == 0)
            {
                wisps[i].GetComponent<Renderer>().enabled = true;
            }
        }

        // Replays each doubling without animation. For curNumber 8, count goes 2, 4, 8 and
        // seperateNoTween runs for each, giving the offsets a live swarm would reach through three
        // doublings. The loop stops only when count equals curNumber, so it relies on a
        // power-of-two count.
        int count = 1;
        while (count != curNumber)
        {
            count *= 2;
            seperateNoTween(count);
        }
      
        // Earth is fetched before the placement below reads its depth. That start lies above the
        // target only for counts 1 and 2, so only those ease down in Update. With 4 or more wisps
        // the start is below the target, and the first Update snaps the swarm to it.
        cargo = Cargo.getInstance();
        earth = Earth.getInstance();

        // The swarm starts at -depth*3 - curNumber, while Update's target is
        // -depth*3 - offsetBelowDepth. Update then eases it from this start to that target.
        transform.position = 
            new Vector3(transform.position.x, (-earth.getdepth() * ENUM.Unit.DEPTHUNIT) - count, transform.position.z);

        // Both coroutines loop without end, one pass per second, and are started by name.
        StartCoroutine("collectUnobtaniumCollected");
        StartCoroutine("decreseRemainTimeToProliferation");
    }

    /// <summary>
    /// Once a second, moves whole units into the cargo. With 2.7 pending it loads 2 and keeps 0.7.
    /// The test is strictly greater than 1, so exactly 1.0 waits for the next pass.
    /// </summary>
    IEnumerator collectUnobtaniumCollected()
    {
        while (true)
        {
            if (unobtanium > 1)
            {
                // The cast to ulong drops the fraction. The next line subtracts the same whole
                // part, so each unit is loaded once.
                cargo.loadMineral(ENUM.MineralId.Unobtainium, (ulong)unobtanium);
                unobtanium = unobtanium - (int)unobtanium;
            }
            yield return new WaitForSeconds(1f);
        }
    }
	
	/// <summary>
	/// Runs every frame to add mined amount and to keep the swarm at its depth.
	/// </summary>
	void Update () {
        // The rate per second is (1 + (level - 1) * 0.1) * curNumber * 0.2. For example, one wisp
        // at level 1 mines 0.2 a second, and eight wisps at level 3 mine 1.2 * 8 * 0.2 = 1.92 a
        // second.
        unobtanium += ((level - 1f) * upgradeSpeedUnit + 1.0f) * curNumber * Time.deltaTime * collectspeed;

        // Above the target (-depth*3 - offsetBelowDepth) the swarm moves down by a share of the
        // remaining gap each frame. At 2 per second and 60 fps, a 1.0 gap shrinks by about 0.033
        // in the first frame. At or below the target, it snaps straight to it.
        if (this.transform.position.y + (earth.getdepth() * ENUM.Unit.DEPTHUNIT + offsetBelowDepth) > 0.05f)
        {
            // The step uses the same gap as the test, negated and scaled by deltaTime * 2, so the
            // swarm slows as it closes in. Translate moves along the object's local axes.
            this.transform.Translate(
                new Vector3(0f, -(transform.position.y + (earth.getdepth() * ENUM.Unit.DEPTHUNIT) + offsetBelowDepth) * Time.deltaTime * 2f, 0f));
        }
        else
        {
            // This branch also runs whenever the swarm is below the target, for example after
            // Start with four or more wisps or when the depth value drops so the target moves up.
            // There is no easing upward.
            this.transform.position = new Vector3(transform.position.x, (-earth.getdepth() * ENUM.Unit.DEPTHUNIT) - offsetBelowDepth, transform.position.z);
        }
	}

    /// <summary>
    /// Proliferation timer, one step per second. The yellow phase counts down from 300, and at
    /// exactly 0 a red window of 180 steps opens. A click clears proliferationAble, which the loop
    /// sees after its current wait, and it then resets to 300. If the window runs out, the swarm
    /// halves and the timer resets.
    /// </summary>
    IEnumerator decreseRemainTimeToProliferation()
    {
        while (true)
        {
            // Redrawn yellow at the start of every pass. For example, 240 seconds left shows a
            // ratio of 0.8.
            progbar.setRatio(remainTimeToProliferation / remainTimeToProliferation_max);
            progbar.setColor(Color.yellow);

            // Exact test on a float that drops by 1 each pass from an integral start. A timer
            // saved as 0 makes the red window reopen in full right after load.
            if (remainTimeToProliferation == 0f)
            {
                proliferationAble = true;
               
                // i runs from 0 to 179, so the bar steps from 180/180 down to 1/180, one second
                // apart.
                for (int i = 0; i < decreaseTime; i++)
                {
                    progbar.setColor(Color.red);
                    progbar.setRatio(((float)(decreaseTime - i)) / decreaseTime);
                    yield return new WaitForSeconds(1f);

                    // Checked after the wait, so a click takes effect up to one second later.
                    // proliferation has already reset the time; this resets it again and restores
                    // the yellow bar.
                    if (proliferationAble == false)
                    {
                        remainTimeToProliferation = remainTimeToProliferation_max;
                        progbar.setRatio(1f);
                        progbar.setColor(Color.yellow);
                        break;
                    }
                    // Reached only on the final step with no click. The flag is cleared before
                    // halving, so a click after this point does nothing.
                    if (i == decreaseTime - 1)
                    {
                        proliferationAble = false;
                        decreaseWispNumber();
                        remainTimeToProliferation = remainTimeToProliferation_max;  
                    }
                }            
            }
            
            // After any red window the loop still waits and decrements, so the next yellow pass
            // starts at 299 seconds.
            yield return new WaitForSeconds(1f);
            remainTimeToProliferation--;
        }
    }

    /// <summary>
    /// Halves the count and animates the merge. A single wisp is left unchanged. Debug.Log prints
    /// the count before halving.
    /// </summary>
    void decreaseWispNumber()
    {
        if (curNumber != 1)
        {
            Debug.Log(curNumber);
            // Integer halving, so 32 becomes 16. merge receives the new count, not the old one.
            curNumber = curNumber / 2;
            merge(curNumber);
        }
    }

    /// <summary>
    /// Triggered by a click, and it does nothing outside the red window. At 32 wisps a click still
    /// closes the window and restarts the timer, but the count stays at 32.
    /// </summary>
    public void proliferation()
    {
        if (!proliferationAble) return;

        // A count above 32 leaves both the timer and the flag as they are.
        if (curNumber > 32)
            return;
        

        // Resetting the time and clearing the flag is what stops the coroutine's red loop early.
        remainTimeToProliferation = remainTimeToProliferation_max;
        proliferationAble = false;
        if (curNumber != 32)
        {
            curNumber *= 2;
            seperate(curNumber);
        }
    }

    /// <summary>
    /// Unity calls this when a mouse press and its release both land on this object's collider, so
    /// clicking the swarm is how it is doubled.
    /// </summary>
    void OnMouseUpAsButton()
    {
        proliferation();
    }
    

    /// <summary>
    /// Animates one doubling, where number is the new count. The 32 children form number/2 blocks
    /// of 64/number, and each block's second half becomes a new group with its first member shown.
    /// The halves move apart over 2.8 seconds. Every member moves, hidden ones included, so hidden
    /// children stay under their group's shown member and the next split starts from there.
    /// </summary>
    public void seperate(int number)
    {
        // Two groups of 16, with wisps 0 and 16 shown.
        if (number == 2)
        {
            // The left half moves 0.4 along -x. MoveAdd adds the offset to wherever the child is,
            // so offsets from successive splits stack.
            for (int i = 0; i < 16; i++)
            {
                if (i == 0 ) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-interval, 0, 0), time);
            }
            // The right half moves the same distance along +x, leaving the two groups 0.8 apart.
            for (int i = 16; i < 32; i++)
            {
                if (i == 16) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(interval, 0, 0), time);
            }
        }
        else if (number == 4)
        {
            // Each group of 16 splits vertically into groups of 8, led by 0, 8, 16 and 24.
            // Children 0 and 16 were already shown, and 8 and 24 appear now. First halves move
            // down 0.4 and second halves move up 0.4.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0 ) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -interval, 0), time);
            }
            for (int i = 8; i < 16; i++)
            {
                if (i == 8) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, interval, 0), time);
            }
            for (int i = 16; i < 24; i++)
            {
                if (i == 16) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -interval, 0), time);
            }
            for (int i = 24; i < 32; i++)
            {
                if (i == 24) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, interval, 0), time);
            }
        }
        else if (number == 8)
        {
            // Eight groups of 4, led by multiples of 4, split along x by 0.8 with the first half
            // of each former group of 8 moving left.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0 ) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 4; i < 8; i++)
            {
                if (i == 4) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 8; i < 12; i++)
            {
                if (i == 8) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 12; i < 16; i++)
            {
                if (i == 12) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 16; i < 20; i++)
            {
                if (i == 16) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 20; i < 24; i++)
            {
                if (i == 20) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 24; i < 28; i++)
            {
                if (i == 24) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 28; i < 32; i++)
            {
                if (i == 28) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
        }
        else if (number == 16)
        {
            // Sixteen pairs, led by even indices, split along y by 0.8 with the first pair of each
            // former group of 4 moving down.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0 ) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 2; i < 4; i++)
            {
                if (i == 2) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 4; i < 6; i++)
            {
                if (i == 4) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 6; i < 8; i++)
            {
                if (i == 6) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 8; i < 10; i++)
            {
                if (i == 8) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 10; i < 12; i++)
            {
                if (i == 10) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 12; i < 14; i++)
            {
                if (i == 12) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 14; i < 16; i++)
            {
                if (i == 14) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 16; i < 18; i++)
            {
                if (i == 16) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 18; i < 20; i++)
            {
                if (i == 18) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 20; i < 22; i++)
            {
                if (i == 20) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 22; i < 24; i++)
            {
                if (i == 22) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 24; i < 26; i++)
            {
                if (i == 24) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 26; i < 28; i++)
            {
                if (i == 26) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 28; i < 30; i++)
            {
                if (i == 28) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 30; i < 32; i++)
            {
                if (i == 30) {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
        }
        else if (number == 32)
        {   
            // Every child becomes its own group and is shown. Even indices move left by 1.6 and
            // odd indices move right, separating the partners of each pair from the previous
            // level.
            for (int i = 0; i < 32; i++)
            {
                wisps[i].GetComponent<Renderer>().enabled = true;
                if (i % 2 == 0)
                {
                    iTween.MoveAdd(wisps[i], new Vector3(-1.6f, 0, 0), time);
                }
                else
                {
                    iTween.MoveAdd(wisps[i], new Vector3(1.6f, 0, 0), time);
                }
            }
        }
    }



    /// <summary>
    /// Sets the same offsets and visibility as seperate, but at once with Transform.Translate in
    /// local space. Start calls it once per doubling to rebuild a loaded count without animation.
    /// </summary>
    public void seperateNoTween(int number)
    {
        // Same split as seperate(2): children 0 and 16 shown, halves moved 0.4 apart along x.
        if (number == 2)
        {
            for (int i = 0; i < 16; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(-interval, 0, 0));
            }
            for (int i = 16; i < 32; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(interval, 0, 0));
            }
        }
        else if (number == 4)
        {
            // Same split as seperate(4): groups of 8 moved 0.4 down and up in turn.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -interval, 0));
            }
            for (int i = 8; i < 16; i++)
            {
                if (i == 8)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, interval, 0));
            }
            for (int i = 16; i < 24; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -interval, 0));
            }
            for (int i = 24; i < 32; i++)
            {
                if (i == 24)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, interval, 0));
            }
        }
        else if (number == 8)
        {
            // Same split as seperate(8): groups of 4 moved 0.8 left and right in turn.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(-0.8f, 0, 0));
            }
            for (int i = 4; i < 8; i++)
            {
                if (i == 4)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0.8f, 0, 0));
            }
            for (int i = 8; i < 12; i++)
            {
                if (i == 8)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(-0.8f, 0, 0));
            }
            for (int i = 12; i < 16; i++)
            {
                if (i == 12)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0.8f, 0, 0));
            }
            for (int i = 16; i < 20; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(-0.8f, 0, 0));
            }
            for (int i = 20; i < 24; i++)
            {
                if (i == 20)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0.8f, 0, 0));
            }
            for (int i = 24; i < 28; i++)
            {
                if (i == 24)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(-0.8f, 0, 0));
            }
            for (int i = 28; i < 32; i++)
            {
                if (i == 28)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0.8f, 0, 0));
            }
        }
        else if (number == 16)
        {
            // Same split as seperate(16): pairs moved 0.8 down and up in turn.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 2; i < 4; i++)
            {
                if (i == 2)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 4; i < 6; i++)
            {
                if (i == 4)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 6; i < 8; i++)
            {
                if (i == 6)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 8; i < 10; i++)
            {
                if (i == 8)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 10; i < 12; i++)
            {
                if (i == 10)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 12; i < 14; i++)
            {
                if (i == 12)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 14; i < 16; i++)
            {
                if (i == 14)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 16; i < 18; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 18; i < 20; i++)
            {
                if (i == 18)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 20; i < 22; i++)
            {
                if (i == 20)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 22; i < 24; i++)
            {
                if (i == 22)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 24; i < 26; i++)
            {
                if (i == 24)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 26; i < 28; i++)
            {
                if (i == 26)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
            for (int i = 28; i < 30; i++)
            {
                if (i == 28)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, -0.8f, 0));
            }
            for (int i = 30; i < 32; i++)
            {
                if (i == 30)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                wisps[i].transform.Translate(new Vector3(0, 0.8f, 0));
            }
        }
        else if (number == 32)
        {
            // Same as seperate(32): all children shown, with even indices shifted left 1.6 and odd
            // indices right.
            for (int i = 0; i < 32; i++)
            {
                wisps[i].GetComponent<Renderer>().enabled = true;
                if (i % 2 == 0)
                {
                    wisps[i].transform.Translate(new Vector3(-1.6f, 0, 0));
                }
                else
                {
                    wisps[i].transform.Translate(new Vector3(1.6f, 0, 0));
                }
            }
        }
    }

    /// <summary>
    /// Animates one halving, where number is the new count. Each branch applies the reverse of the
    /// seperate branch for 2 * number, so merge(4) undoes seperate(8). Children other than the
    /// first members of the 2 * number groups are hidden, those first members stay shown, and each
    /// pair slides to one spot.
    /// </summary>
    void merge(int number)
    {
        // Undoes seperate(2). The halves move 0.4 back toward each other, and children 0 and 16
        // stay shown and meet in the middle.
        if (number == 1)
        {
            for (int i = 0; i < 16; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(interval, 0, 0), time);
            }
            for (int i = 16; i < 32; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-interval, 0, 0), time);
            }
        }
        else if (number == 2)
        {
            // Undoes seperate(4). First halves of each group of 16 move up 0.4 and second halves
            // move down, with 0, 8, 16 and 24 shown.
            for (int i = 0; i < 8; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, interval, 0), time);
            }
            for (int i = 8; i < 16; i++)
            {
                if (i == 8)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -interval, 0), time);
            }
            for (int i = 16; i < 24; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, interval, 0), time);
            }
            for (int i = 24; i < 32; i++)
            {
                if (i == 24)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -interval, 0), time);
            }
        }
        else if (number == 4)
        {
            // Undoes seperate(8). Groups of 4 move 0.8 back along x, and every fourth child stays
            // shown.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 4; i < 8; i++)
            {
                if (i == 4)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 8; i < 12; i++)
            {
                if (i == 8)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 12; i < 16; i++)
            {
                if (i == 12)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 16; i < 20; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 20; i < 24; i++)
            {
                if (i == 20)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
            for (int i = 24; i < 28; i++)
            {
                if (i == 24)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0.8f, 0, 0), time);
            }
            for (int i = 28; i < 32; i++)
            {
                if (i == 28)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(-0.8f, 0, 0), time);
            }
        }
        else if (number == 8)
        {
            // Undoes seperate(16). Pairs move 0.8 back along y, and even indices stay shown.
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 2; i < 4; i++)
            {
                if (i == 2)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 4; i < 6; i++)
            {
                if (i == 4)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 6; i < 8; i++)
            {
                if (i == 6)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 8; i < 10; i++)
            {
                if (i == 8)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 10; i < 12; i++)
            {
                if (i == 10)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 12; i < 14; i++)
            {
                if (i == 12)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 14; i < 16; i++)
            {
                if (i == 14)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 16; i < 18; i++)
            {
                if (i == 16)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 18; i < 20; i++)
            {
                if (i == 18)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 20; i < 22; i++)
            {
                if (i == 20)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 22; i < 24; i++)
            {
                if (i == 22)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 24; i < 26; i++)
            {
                if (i == 24)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 26; i < 28; i++)
            {
                if (i == 26)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
            for (int i = 28; i < 30; i++)
            {
                if (i == 28)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, 0.8f, 0), time);
            }
            for (int i = 30; i < 32; i++)
            {
                if (i == 30)
                {
                    wisps[i].GetComponent<Renderer>().enabled = true;
                }
                else
                {
                    wisps[i].GetComponent<Renderer>().enabled = false;
                }
                iTween.MoveAdd(wisps[i], new Vector3(0, -0.8f, 0), time);
            }
        }
        else if (number == 16)
        {
            // Undoes seperate(32). Even indices move right 1.6 and odd indices left, and all 32
            // stay shown as each pair closes up.
            for (int i = 0; i < 32; i++)
            {
                wisps[i].GetComponent<Renderer>().enabled = true;
                if (i % 2 == 0)
                {
                    iTween.MoveAdd(wisps[i], new Vector3(1.6f, 0, 0), time);
                }
                else
                {
                    iTween.MoveAdd(wisps[i], new Vector3(-1.6f, 0, 0), time);
                }
            }
        }
    }

}
