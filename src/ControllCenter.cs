/*
 * Tracks 40 numbered quests, each with a title, an explanation and a money reward stored as text,
 * plus a state that moves from no to complate to rewarded. Awake registers save with FileManager
 * and fills the quest table. Start fetches the singletons, loads states from PlayerPrefs, removes
 * or enables scene objects for quests already complete, then starts a coroutine that polls game
 * conditions and marks quests complete. reward turns a complete quest into rewarded and pays its
 * amount into Cargo, and every state change is passed to ui.acync. Clicking the object opens the
 * control tower panel.
 */
using UnityEngine;
using System.Collections;

public class ControllCenter:MonoBehaviour 
{
	/// <summary>
	/// Quest 9 completes once this object is destroyed; a destroyed UnityEngine.Object compares
	/// equal to null, which the polling coroutine relies on.
	/// </summary>
	public GameObject q9_obj_monster;
	/// <summary>
	/// Quest 7 completes once this is destroyed, and on later starts q7_obj_ufoshop is shown in its
	/// place.
	/// </summary>
	public GameObject q7_obj_ufo;
	public GameObject q7_obj_ufoshop;
	/// <summary>
	/// Destroying this completes quest 17; q_obj_wsips is activated from Start when quest 17 is
	/// already complete.
	/// </summary>
	public GameObject q_obj_wsip_town;
	public GameObject q_obj_wsips;

	public GameObject q_obj_wsipfriends;
	public GameObject q_obj_ending;

	/// <summary>
	/// Seven objects paired by index with q_obj_dragonbals_ufos: indices 0 to 5 belong to quests
	/// 19, 21, 23, 25, 27 and 29, and index 6 to quest 37. Destroying one completes its quest and
	/// activates the ufo at the same index.
	/// </summary>
	public GameObject[] q_obj_dragonbals;
	public GameObject[] q_obj_dragonbals_ufos;


	AndroidManager androidmanager;
	Timer timer;
	Earth earth;
	ChestManager chestmanager;
	Cargo cargo;
	Drill drill;
	MinerManagement minermanager;
	public PanelControllTower ui;
	/// <summary>
	/// Indexed [quest, field]: field 0 is the title, 1 the explanation (empty for some), 2 the
	/// reward as a decimal string parsed to ulong when used. Only rows 1 to 40 are filled by
	/// initQuest; the rest stay null.
	/// </summary>
	string[,] quests = new string[100,3];

	/// <summary>
	/// The order matters: comparisons use &gt;= complate to mean complate or rewarded, and these
	/// numeric values are what save writes to PlayerPrefs.
	/// </summary>
	public enum StateofQuest
	{no,complate,rewarded}
	/// <summary>
	/// Every entry starts as no (0); the polling coroutine only ever touches indices 1 to 40.
	/// </summary>
	StateofQuest[] questState = new StateofQuest[100];


	void Start()
	{
		cargo    = Cargo.getInstance ();
		androidmanager  = AndroidManager.getInstance;
		timer    = Timer.getInstance ();
		earth    = Earth.getInstance ();
		chestmanager	    = ChestManager.getInstance ();
		drill    = Drill.getInstance ();
		minermanager    = MinerManagement.getInstance ();

		// load must run before the checks below, because they read the restored states.
		load ();

		//if this quest complated
		//quest9 complate
		if (questState [9] >= StateofQuest.complate)
						Destroy (q9_obj_monster);
		//quest7 complate
		if (questState [7] >= StateofQuest.complate) {
			// The >= test is true for both complate and rewarded, so the UFO stays removed and the
			// shop stays shown after the reward has been taken.
			Destroy (q7_obj_ufo);
			q7_obj_ufoshop.SetActive (true);
		}

		//quest17 complate
		if (questState [17] >= StateofQuest.complate) {
			Destroy(q_obj_wsip_town);
			q_obj_wsips.SetActive(true);
				}

		// Restores the alien quests after loading: each completed one removes its ball and shows
		// the matching ufo, using the same pairing as the polling coroutine.
		if (questState [19] >= StateofQuest.complate) {
			Destroy (q_obj_dragonbals [0]);
			q_obj_dragonbals_ufos[0].SetActive(true);
				}
		if (questState [21] >= StateofQuest.complate) {
			Destroy (q_obj_dragonbals [1]);
			q_obj_dragonbals_ufos[1].SetActive(true);
				}
		if (questState [23] >= StateofQuest.complate) {
			Destroy (q_obj_dragonbals [2]);
			q_obj_dragonbals_ufos[2].SetActive(true);
				}
		if (questState [25] >= StateofQuest.complate) {
			Destroy (q_obj_dragonbals [3]);
			q_obj_dragonbals_ufos[3].SetActive(true);
				}
		if (questState [27] >= StateofQuest.complate) {
			Destroy (q_obj_dragonbals [4]);
			q_obj_dragonbals_ufos[4].SetActive(true);
				}
		if (questState [29] >= StateofQuest.complate) {
			Destroy (q_obj_dragonbals [5]);
			q_obj_dragonbals_ufos[5].SetActive(true);
						}
		if (questState [37] >= StateofQuest.complate) {
						Destroy (q_obj_dragonbals [6]);
						q_obj_dragonbals_ufos [6].SetActive (true);
				}
		// Quests 39 and 40 only remove their objects; nothing is activated in their place.
		if (questState [39] >= StateofQuest.complate)
			Destroy (q_obj_wsipfriends);
		if (questState [40] >= StateofQuest.complate)
			Destroy (q_obj_ending);
		// Started by name; it loops until this GameObject is deactivated or destroyed.
		StartCoroutine ("polling_ConfirmQuestComplate");
	}
	/// <summary>
	/// Writes all 100 states as their enum integers under the keys quest0 to quest99. It is
	/// registered with FileManager in Awake.
	/// </summary>
	public void save()
	{
				for (int i = 0; i<questState.Length; i++) {
						PlayerPrefs.SetInt ("quest" + i.ToString (), (int)questState[i]);
						
				}
		

	}
	/// <summary>
	/// On a first run nothing is read and every state keeps its default of no. Otherwise each state
	/// is read back from the keys save uses, and a missing key reads as 0, which is no.
	/// </summary>
	void load()
	{
		if(FileManager.isFirst())
		{
			//First setting
				
		}
		else
		{
			//Load
			for (int i = 0; i<questState.Length; i++) {
				questState[i] = (StateofQuest)PlayerPrefs.GetInt ("quest" + i.ToString ());
				
				
			}
		}
	}

	/// <summary>
	/// Called from Awake, so the table is filled before Start-time code asks for titles or rewards.
	/// Each row index matches the number printed at the start of its title.
	/// </summary>
	void initQuest()
	{
		quests [1, 0] = "1. Dig 7km";
		quests [1, 1] = string.Empty;
		quests [1, 2] = "15000";
		quests [2, 0] = "2. Play two hour";
		quests [2, 1] = string.Empty;
		quests [2, 2] = "100000";
		quests [3, 0] = "3. Dig 20km";
		quests [3, 1] = "Pass Crust Layer ";
		quests [3, 2] = "20000";
		quests [4, 0] = "4. Dig 30km";
		quests [4, 1] = "Pass mohorovicic discontinuity";
		quests [4, 2] = "300000";
		quests [5, 0] = "5. Dig 40km.";
		quests [5, 1] = "Into upper mantle.";
		quests [5, 2] = "400000";
		quests [6, 0] = "6. Find treasure chest";
		quests [6, 1] = "ancient people buried treasure in deep ";
		quests [6, 2] = "250000";
		quests [7, 0] = "7. Find UFO";
		quests [7, 1] = "about 25km";
		quests [7, 2] = "150000";
		quests [8, 0] = "8. Find gold chest";
		quests [8, 1] = "ancient people consider viberanium very holy";
		quests [8, 2] = "1000000";
		quests [9, 0] = "9. monster sound";
		quests [9, 1] = "some people say long time ago they heard monster sound,about 60km, ";
		quests [9, 2] = "30000000";
		quests [10, 0] = "10.Make drill Power over 10,000";
		quests [10, 1] = string.Empty;
		quests [10, 2] = "10000000";
		quests [11, 0] = "11. Play 24 hour";
		quests [11, 1] = string.Empty;
		quests [11, 2] = "30000000";
		quests [12, 0] = "12. Hire 7 miner ";
		quests [12, 1] = string.Empty;
		quests [12, 2] = "50000000";
		quests [13, 0] = "13. Getting 100,000,000$";
		quests [13, 1] = string.Empty;
		quests [13, 2] = "200000000";
		quests [14, 0] = "14. Dig 75km";
		quests [14, 1] = string.Empty;
		quests [14, 2] = "700000000";
		quests [15, 0] = "15. Make drill power over 10,000,000";
		quests [15, 1] = string.Empty;
		quests [15, 2] = "300000000";
		quests [16, 0] = "16. Dig 100km";
		quests [16, 1] = string.Empty;
		quests [16, 2] = "2000000000";
		quests [17, 0] = "17. Fairy town";
		quests [17, 1] = "There is a legend about Fairy Town  ( 503km)";
		quests [17, 2] = "1000000000";
		quests [18, 0] = "18. Dig 600km ";
		quests [18, 1] = string.Empty;
		quests [18, 2] = "1000000000";

		quests [19, 0] = "19. Alien Stuff 1";
		quests [19, 1] = "Find seven star marble(620km)";
		quests [19, 2] = "2000000000";
		quests [20, 0] = "20. Dig 700km ";
		quests [20, 1] = string.Empty;
		quests [20, 2] = "10000000000";

		quests [21, 0] = "21. Alien Stuff 2";
		quests [21, 1] = "Find six star marble(730km)";
		quests [21, 2] = "20000000000";
		quests [22, 0] = "22. Dig 800km";
		quests [22, 1] = string.Empty;
		quests [22, 2] = "50000000000";

		quests [23, 0] = "23. Alien Stuff 3";
		quests [23, 1] = "Find five star marble(850km)";
		quests [23, 2] = "100000000000";
		quests [24, 0] = "24. Dig 900km";
		quests [24, 1] = string.Empty;
		quests [24, 2] = "150000000000";

		quests [25, 0] = "25.  Alien Stuff 4";
		quests [25, 1] = "Find four star marble(990km)";
		quests [25, 2] = "170000000000";
		quests [26, 0] = "26. Dig 1200km";
		quests [26, 1] = string.Empty;
		quests [26, 2] = "200000000000";

		quests [27, 0] = "27. Alien Stuff 5";
		quests [27, 1] = "Find three star marble(1300km)";
		quests [27, 2] = "230000000000";
		quests [28, 0] = "28. Dig 1500km ";
		quests [28, 1] = string.Empty;
		quests [28, 2] = "250000000000";

		quests [29, 0] = "29. Alien Stuff 6";
		quests [29, 1] = "Find two star marble(1700km)";
		quests [29, 2] = "300000000000";
		quests [30, 0] = "30. Dig 2000km";
		quests [30, 1] = string.Empty;
		quests [30, 2] = "400000000000";
		quests [31, 0] = "31. Dig 2500km";
		quests [31, 1] = string.Empty;
		quests [31, 2] = "5000000000000";
		quests [32, 0] = "32. Dig 3000km ";
		quests [32, 1] = "Into outer core";
		quests [32, 2] = "5000000000000";
		quests [33, 0] = "33. Dig 4000km ";
		quests [33, 1] = string.Empty;
		quests [33, 2] = "9000000000000";
		quests [34, 0] = "34. Dig 5000km";
		quests [34, 1] = "Into inner core.";
		quests [34, 2] = "12000000000000";

		quests [35, 0] = "35. Get all part of earth sword ";
		quests [35, 1] = "earth sword is powerful in inner core";
		quests [35, 2] = "1400000000000";
		quests [36, 0] = "36. Dig 5500km ";
		quests [36, 1] = string.Empty;
		quests [36, 2] = "1300000000000";

		quests [37, 0] = "37.  Alien Stuff 7";
		quests [37, 1] = "Find one star marble (6000km)";
		quests [37, 2] = "2000000000000";
		quests [38, 0] = "38. Pass the deepest of earth ";
		quests [38, 1] = "Dig 6000km, Now it is more easy to dig";
		quests [38, 2] = "1200000000000";


		quests [39, 0] = "39. Find wisp's friends ";
		quests [39, 1] = "7000km";
		quests [39, 2] = "1200000000000";
		quests [40, 0] = "40. Reach the opposite of earth. ";
		quests [40, 1] = string.Empty;
		quests [40, 2] = "4000000000000";







	}
	/// <summary>
	/// Pays only once. The state must be complate, and it becomes rewarded before the money is
	/// added, so a second call for the same quest does nothing. Example: reward(1) after quest 1
	/// completes adds 15000 to Cargo; calls for quests in state no are ignored.
	/// </summary>
	public void reward(int questNum)
	{
		if(questState[questNum]==StateofQuest.complate)
		{
			questState[questNum]=StateofQuest.rewarded;
			// ulong.Parse needs a digits-only string, and only rows 1 to 40 hold one.
			Cargo.getInstance().moneyIncrease(ulong.Parse(quests[questNum,2]));

			// Passes the quest number to the panel after the state change, the same call that is
			// made when a quest completes.
			ui.acync(questNum);
		}

	}
	//업적 완료 여부 판단!
	IEnumerator polling_ConfirmQuestComplate()
	{
		// Each check is followed by yield return null, so one condition is tested per frame and a
		// full pass over the 40 quests takes 40 frames. A quest can therefore be marked up to
		// about 40 frames after its condition becomes true. Every check also requires state no, so
		// completion is one-way and a quest is never announced twice.
		while (true) 
		{		
			// The thresholds follow the numbers in the titles: quest 1, "Dig 7km", checks
			// getdepth() >= 7.
			if(earth.getdepth()>=7)
				if(questState[1]==StateofQuest.no)
			{

				questState[1]=StateofQuest.complate;
				ui.acync(1);
				
			}
			yield return null;
			// Real play time in hours from Timer: 2 for quest 2 and 24 for quest 11.
			if(timer.getRealTimeSpendHour()>=2)
				if(questState[2]==StateofQuest.no)
			{
				questState[2]=StateofQuest.complate;
				ui.acync(2);
				
			}
			yield return null;
			if(earth.getdepth()>=20)
				if(questState[3]==StateofQuest.no)
			{
				questState[3]=StateofQuest.complate;
				ui.acync(3);
				
			}
			yield return null;

			if(earth.getdepth()>=30)
				if(questState[4]==StateofQuest.no)
			{
				questState[4]=StateofQuest.complate;
				ui.acync(4);
			}


			yield return null;
			if(earth.getdepth()>=40)
				if(questState[5]==StateofQuest.no)
			{
				questState[5]=StateofQuest.complate;
				ui.acync(5);
				
			}
			
			yield return null;
			
			// Flags on ChestManager drive quests 6 and 8; this loop only reads them.
			if(chestmanager.isreward_afterGameStart)
				if(questState[6]==StateofQuest.no)
			{
				questState[6]=StateofQuest.complate;
				ui.acync(6);
				
			}
			yield return null;
			// Fires once the UFO object has been destroyed, because a destroyed object compares
			// equal to null.
			if(q7_obj_ufo==null)
				if(questState[7]==StateofQuest.no)
			{
				questState[7]=StateofQuest.complate;
				ui.acync(7);
				
			}
			yield return null;
			if(chestmanager.isreward_afterGameStart2)
				if(questState[8]==StateofQuest.no)
			{
				questState[8]=StateofQuest.complate;
				ui.acync(8);
				
			}
			yield return null;
			if(q9_obj_monster==null)
				if(questState[9]==StateofQuest.no)
			{
				questState[9]=StateofQuest.complate;
				ui.acync(9);
				
			}
			yield return null;
			// Strictly greater than, so a power of exactly 10000 does not complete quest 10.
			if(drill.getCurPower()>10000)
				if(questState[10]==StateofQuest.no)
			{
				questState[10]=StateofQuest.complate;
				ui.acync(10);
			}

			yield return null;
			if(timer.getRealTimeSpendHour()>=24)
				if(questState[11]==StateofQuest.no)
			{
				questState[11]=StateofQuest.complate;
				ui.acync(11);
			}
			yield return null;
			// Needs exactly 7 miners at the moment of the check, not 7 or more.
			if(minermanager.getMinernumber()==7)
				if(questState[12]==StateofQuest.no)
			{
				questState[12]=StateofQuest.complate;
				ui.acync(12);
			}
			
			yield return null;
			// The money must be strictly above 100000000.
			if(cargo.getCurmoney()>100000000)
				if(questState[13]==StateofQuest.no)
			{
				questState[13]=StateofQuest.complate;
				ui.acync(13);
			}
			
			yield return null;
			if(earth.getdepth()>=75)
				if(questState[14]==StateofQuest.no)
			{
				questState[14]=StateofQuest.complate;
				ui.acync(14);
			}


			yield return null;
			if(drill.getCurPower()>10000000)
				if(questState[15]==StateofQuest.no)
			{
				questState[15]=StateofQuest.complate;
				ui.acync(15);
			}


			yield return null;
			if(earth.getdepth()>=100)
				if(questState[16]==StateofQuest.no)
			{
				questState[16]=StateofQuest.complate;
				ui.acync(16);
			}
			yield return null;
			if(q_obj_wsip_town==null)
				if(questState[17]==StateofQuest.no)
			{
				questState[17]=StateofQuest.complate;
				ui.acync(17);
				
			}
			yield return null;
			
			if(earth.getdepth()>=600)
				if(questState[18]==StateofQuest.no)
			{
				questState[18]=StateofQuest.complate;
				ui.acync(18);
			}
			// alien task 1
			yield return null;
			// Completing an alien quest here also activates the paired ufo right away, matching
			// what Start does after a reload.
			if(q_obj_dragonbals[0]==null)
				if(questState[19]==StateofQuest.no)
			{
				questState[19]=StateofQuest.complate;
				q_obj_dragonbals_ufos[0].SetActive(true);
				ui.acync(19);
				
			}
			yield return null;
			
			if(earth.getdepth()>=700)
				if(questState[20]==StateofQuest.no)
			{
				questState[20]=StateofQuest.complate;
				ui.acync(20);
			}
			// alien task 2
			yield return null;
			if(q_obj_dragonbals[1]==null)
				if(questState[21]==StateofQuest.no)
			{
				questState[21]=StateofQuest.complate;
				q_obj_dragonbals_ufos[1].SetActive(true);
				ui.acync(21);
				
			}
			yield return null;
			
			if(earth.getdepth()>=800)
				if(questState[22]==StateofQuest.no)
			{
				questState[22]=StateofQuest.complate;
				ui.acync(22);
			}
			// alien task 3
			yield return null;
			if(q_obj_dragonbals[2]==null)
				if(questState[23]==StateofQuest.no)
			{
				questState[23]=StateofQuest.complate;
				q_obj_dragonbals_ufos[2].SetActive(true);
				ui.acync(23);
				
			}
			yield return null;
			
			if(earth.getdepth()>=900)
				if(questState[24]==StateofQuest.no)
			{
				questState[24]=StateofQuest.complate;
				ui.acync(24);
			}
			// alien task 4
			yield return null;
			if(q_obj_dragonbals[3]==null)
				if(questState[25]==StateofQuest.no)
			{
				questState[25]=StateofQuest.complate;
				q_obj_dragonbals_ufos[3].SetActive(true);
				ui.acync(25);
				
			}
			yield return null;
			
			if(earth.getdepth()>=1200)
				if(questState[26]==StateofQuest.no)
			{
				questState[26]=StateofQuest.complate;
				ui.acync(26);
			}
			// alien task 5
			yield return null;
			if(q_obj_dragonbals[4]==null)
				if(questState[27]==StateofQuest.no)
			{
				questState[27]=StateofQuest.complate;
				q_obj_dragonbals_ufos[4].SetActive(true);
				ui.acync(27);
				
			}
			yield return null;
			
			if(earth.getdepth()>=1500)
				if(questState[28]==StateofQuest.no)
			{
				questState[28]=StateofQuest.complate;
				ui.acync(28);
			}
			// alien task 6
			yield return null;
			if(q_obj_dragonbals[5]==null)
				if(questState[29]==StateofQuest.no)
			{
				questState[29]=StateofQuest.complate;
				q_obj_dragonbals_ufos[5].SetActive(true);
				ui.acync(29);
				
			}
			yield return null;
			
			if(earth.getdepth()>=2000)
				if(questState[30]==StateofQuest.no)
			{
				questState[30]=StateofQuest.complate;
				ui.acync(30);
			}
			yield return null;
			if(earth.getdepth()>=2500)
				if(questState[31]==StateofQuest.no)
			{
				questState[31]=StateofQuest.complate;
				ui.acync(31);
			}

			yield return null;
			if(earth.getdepth()>=3000)
				if(questState[32]==StateofQuest.no)
			{
				questState[32]=StateofQuest.complate;
				ui.acync(32);
			}
			yield return null;
			if(earth.getdepth()>=4000)
				if(questState[33]==StateofQuest.no)
			{
				questState[33]=StateofQuest.complate;
				ui.acync(33);
			}
			yield return null;
			if(earth.getdepth()>=5000)
				if(questState[34]==StateofQuest.no)
			{
				questState[34]=StateofQuest.complate;
				ui.acync(34);
			}
			yield return null;
			// Quest 35 needs all three earth sword parts (drill, fan and engine) to be in state
			// Have in ShopOfDrill; the nested ifs stop at the first part that is not owned.
			if(ShopOfDrill.getInstance().getDrillPurchaseState(ENUM.DrillId.SwordDrill_earth)==ENUM.StateOfPurchase.Have)
				if(ShopOfDrill.getInstance().getFanPurchaseState(ENUM.FanId.SwordFan_earth)==ENUM.StateOfPurchase.Have)
					if(ShopOfDrill.getInstance().getEnginePurchaseState(ENUM.EngineId.SwordEngine_earth)==ENUM.StateOfPurchase.Have)
						if(questState[35]==StateofQuest.no)
			{
				questState[35]=StateofQuest.complate;
				ui.acync(35);
			}
			yield return null;
			if(earth.getdepth()>=5500)
				if(questState[36]==StateofQuest.no)
			{
				questState[36]=StateofQuest.complate;
				ui.acync(36);
			}
			// alien task 7

			yield return null;
			if(q_obj_dragonbals[6]==null)
				if(questState[37]==StateofQuest.no)
			{
				questState[37]=StateofQuest.complate;
				q_obj_dragonbals_ufos[6].SetActive(true);
				ui.acync(37);
				
			}
			yield return null;
			if(earth.getdepth()>=6000)
				if(questState[38]==StateofQuest.no)
			{
				questState[38]=StateofQuest.complate;
				ui.acync(38);
			}

			// wsip friends
			yield return null;
			// Quest 39 completes when q_obj_wsipfriends is destroyed.
			if(q_obj_wsipfriends==null)
				if(questState[39]==StateofQuest.no)
			{
				questState[39]=StateofQuest.complate;
				ui.acync(39);
				
			}




			yield return null;
			
			// The title of the last quest gives no depth; its threshold is 12000.
			if(earth.getdepth()>=12000)
				if(questState[40]==StateofQuest.no)
			{
				questState[40]=StateofQuest.complate;
				ui.acync(40);
			}
			// This last yield ends the pass before the loop starts again at quest 1.
			yield return null;

		}

	}

	/// <summary>
	/// Set in Awake; getInstance returns null until this object has awoken.
	/// </summary>
	static ControllCenter instance;
	public static ControllCenter getInstance()
	{
				return instance;
	}

	void Awake()
	{
		// Registers save, publishes the instance and fills the quest table, all before Start loads
		// the states.
		FileManager.getInstance().addSaveFucns(save);
		instance = this;
		initQuest ();
	}



	/// <summary>
	/// There is no bounds check: questNum must be 0 to 99, or the array access throws
	/// IndexOutOfRangeException.
	/// </summary>
	public StateofQuest getQuestState(int questNum)
	{
		return questState[questNum];
	}
	/// <summary>
	/// Returns null for rows initQuest does not fill, which are 0 and 41 to 99.
	/// </summary>
	public string getQuestTitle(int questNum)
	{
		 return quests[questNum,0];
	}
	public string getQuestExplain(int questNum)
	{
		 return quests[questNum,1];
	}
	/// <summary>
	/// Parses the stored string on every call; for unfilled rows the string is null and ulong.Parse
	/// throws ArgumentNullException.
	/// </summary>
	public ulong getQuestReward(int questNum)
	{
		 return ulong.Parse(quests[questNum,2]);
	}


	/// <summary>
	/// Unity calls this when a mouse press and its release both land on this object's collider.
	/// </summary>
	void OnMouseUpAsButton()
	{
		UIparent.getInstance ().openConstrollTower ();
	}







}
