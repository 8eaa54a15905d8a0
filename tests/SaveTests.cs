/*
 * Checks saving and loading: a session is saved by the menu, the autosave and save-and-exit, then
 * a new host on the same prefs file must read the same state back. Kept puts depth, money, cargo,
 * worn parts, miners, the time machine, visible wisps, every mineral amount, drill purchase
 * states, all forty quest states and the UFO upgrade levels into one string, so a single equality
 * compares them all. Other facts check entry from the mushroom scene, the first-run flag, and that
 * FileManager calls the save callbacks of live objects only.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	class SaveProbe : MonoBehaviour
	{
		/// <summary>
		/// Counts calls of the save callback that Awake registers with FileManager.
		/// </summary>
		public int saves;
		void Awake() { FileManager.getInstance().addSaveFucns(save); }
		void save() { saves++; }
	}

	/// <summary>What a save keeps, read through the game's own getters.</summary>
	static string Kept()
	{
		var cargo = Cargo.getInstance();
		var drill = Drill.getInstance();
		var miners = ShopOfMiner.getInstance();
		string s = Earth.getInstance().getdepth() + " " + cargo.getCurmoney() + " " + cargo.getCurCargo()
			+ " " + drill.getCurDrillId() + drill.getCurEngineId() + drill.getCurFanId() + " " + miners.getHiredMinerNumber() + miners.getCurMiner()
			+ " " + TimeMachine.getInstance().getisCharged() + " wisps " + Host.Resolve("wisps/wispsP").transform.Cast<Transform>().Count(w => w.GetComponent<Renderer>().enabled);
		// Mineral and drill ids start at 1, so value 0 is skipped, while UFO items start at 0.
		for (int i = 1; i < (int)ENUM.MineralId.Last; i++) s += " " + cargo.getMineralAmount((ENUM.MineralId)i);
		for (int i = 1; i < (int)ENUM.DrillId.Last; i++) s += " " + ShopOfDrill.getInstance().getDrillPurchaseState((ENUM.DrillId)i);
		for (int i = 1; i <= 40; i++) s += " " + ControllCenter.getInstance().getQuestState(i);
		for (int i = 0; i < (int)ENUM.UFO_Stuff.Last; i++) s += " " + UFOShop.getInstance().getUpgradeLevel((ENUM.UFO_Stuff)i);
		return s;
	}

	[Fact]
	public void MenuSaveAutosaveExitAndStartAgain()
	{
		var console = Console.Out;
		var seen = new StringWriter();
		Console.SetOut(seen);
		try
		{
			ResumedGame();
			Do("tap DebugCube");
			for (int i = 0; i < 5; i++) Earth.getInstance().DebugEarth();
			Do("tap wispTown");
			Do("press talkbox(Clone)");
			Do("press talkbox(Clone)");
			Do("press UI open_panel_ufo");
			Do("press UI/panel_ufo/panel_timeMachine upgrade");
			Do("press UI/panel_ufo/panel_Amplifier upgrade");
			Do("press UI OpenCargoPanel");
			Do("press panel_cargo/Panel_MineralSell/Grid_Mineral/24 sell");
			Do("press UI OpenMinerPanel");
			Do("press panel_miner/frame_curMiner Hire");
			Do("press panel_miner/panel_upgrade/Grid_Frames/0 Upgrade");
			Do("press UI OpenDrillPanel");
			Do("press panel_drill/Panel_CraftDrill/Grid_CraftDrill/1 Unlock");
			Do("press UI openMenu");
			// Opening the menu saves and shows a toast; 330 s of play later the autosave shows its
			// own toast.
			Assert.Contains("[toast] saved.", seen.ToString());
			Do("press UI closePanel");
			Do("run 330");
			Assert.Contains("[toast] auto save..", seen.ToString());
			Do("tap wisps");
			Do("run 3");
		}
		finally { Console.SetOut(console); }

		// A time scale of 0 freezes play, so nothing changes between the snapshot and the
		// save-and-exit.
		Time.timeScale = 0;
		string kept = Kept();
		float hp = Earth.getInstance().getcurHp();
		Assert.Contains("wisps 2", kept);
		Assert.Contains("Shovel", kept);
		Do("press UI seveAndExit");
		Assert.True(Engine.quitRequested);

		// A new host on the same prefs file restarts the game from what was saved.
		host = new Host(prefs);
		Time.timeScale = 0;
		Do("run 0.05");
		Assert.Equal(kept, Kept());
		// The new scene's first frame (at the time scale a scene change leaves) digs once.
		Assert.InRange(Earth.getInstance().getcurHp(), hp - 1f, hp);
		Assert.Null(GameObject.Find("Tutorial"));
	}

	[Fact]
	public void TheMushroomSceneOpensTheGameAtTheWispTown()
	{
		ResumedGame();
		Do("load mushroom");
		Do("press mushroomScene loadgame");
		Do("run 0.05");
		Assert.True(wispTown.isLoadedFromMushroomScene);
		Assert.Equal(-3f * 503, Host.Resolve("Main Camera").transform.position.y);
		Assert.Null(GameObject.Find("Enter"));
	}

	[Fact]
	public void IsFirstUntilTheFirstSaveIsWritten()
	{
		// isFirst stays true and no file is written until a save; a second of play and opening the
		// menu do not save.
		Assert.True(FileManager.isFirst());
		Do("run 1");
		Do("press UI openMenu");
		Assert.NotNull(GameObject.Find("Tutorial"));
		Assert.True(FileManager.isFirst());
		Assert.False(File.Exists(prefs));

		FileManager.getInstance().save();
		Assert.False(FileManager.isFirst());
		Assert.True(File.Exists(prefs));
		Do("load game");
		Do("run 0.05");
		Assert.Null(GameObject.Find("Tutorial"));
	}

	[Fact]
	public void SaveCallsOnlyLiveObjectsWhateverOrderTheyWoke()
	{
		Engine.BeginScene();
		// One probe wakes before FileManager exists and one after; both are saved once, then the
		// late one is destroyed, so the save made by loadending counts only the early one: 2 and
		// 1.
		var early = new GameObject("early").AddComponent<SaveProbe>();
		new GameObject("FileManager").AddComponent<FileManager>();
		var late = new GameObject("late").AddComponent<SaveProbe>();
		Engine.EndScene();
		FileManager.getInstance().save();
		UnityEngine.Object.Destroy(late.gameObject);
		Run(0.05f);
		FileManager.getInstance().loadending();
		Run(0.05f);
		Assert.Equal(2, early.saves);
		Assert.Equal(1, late.saves);
		Assert.Contains("scene ending loaded", host.output.ToString());

		Do("load mushroom");
		// After the mushroom scene loads, the FileManager singleton is the object named
		// FileManager.
		Assert.Equal("FileManager", FileManager.getInstance().name);
	}
}
