/*
 * Drives the drill workshop through the host's tap and press commands, then checks the drill panel
 * labels and the Drill singleton against what was crafted. The constructor resumes a saved game
 * and plays one frame. The helpers open the panel and its craft lists, unlock and craft one row,
 * or stock the cargo with a whole set's money and minerals. Each fact crafts or equips rows and
 * then asserts the worn parts, the total power, the set bonus and the money left. Cargo and Drill
 * are read through their singletons, so every assertion sees the state the UI commands changed.
 */
using UnityEngine;
using Xunit;

public class DrillShopTests : GameTest
{
	/// <summary>
	/// Text and Shown add this prefix, so their paths are relative to the drill panel; commands
	/// built by hand add it themselves.
	/// </summary>
	const string P = "panel_drill/";
	static Cargo cargo { get { return Cargo.getInstance(); } }
	static Drill drill { get { return Drill.getInstance(); } }

	public DrillShopTests()
	{
		ResumedGame();
		Run(0.05f); // the loaded scene's first frame equips the saved parts
	}

	static string Text(string path) { return Get<UILabel>(P + path).text; }
	static bool Shown(string path) { return Host.Resolve(P + path).activeSelf; }

	/// <summary>Opens the drill panel and each craft list once, so that their rows are built.</summary>
	void OpenDrillPanel()
	{
		Do("tap Drill");
		Do("press panel_drill Open_Panel_CraftEngine");
		Do("press panel_drill Open_Panel_CraftFan");
	}

	/// <summary>Unlocks and crafts row n of a craft list, as its buttons would.</summary>
	void UnlockAndCraft(string list, int n)
	{
		// Unlock is pressed before Craft because a row that is still locked ignores Craft, as the
		// first fact checks when there is no money.
		Do("press " + P + list + "/" + n + " Unlock");
		Do("press " + P + list + "/" + n + " Craft");
	}

	/// <summary>The money and minerals of a whole set's three parts, in a hold big enough.</summary>
	void LoadSet(ENUM.MineralId first, ENUM.MineralId second, ulong viberanum, ulong money)
	{
		cargo.equipCargo(ENUM.CargoId.BOX_ZETTA);
		cargo.moneyIncrease(money);
		// These amounts, together with the Viberanum and money passed in, must cover all three
		// parts of the set; the zetta box is equipped first so that they fit in the hold.
		cargo.loadMineral(first, 75000);
		cargo.loadMineral(second, 24000);
		cargo.loadMineral(ENUM.MineralId.Viberanum, viberanum);
		OpenDrillPanel();
	}

	[Fact]
	public void TheDrillPanelFollowsCraftedParts()
	{
		Do("tap Drill");
		Assert.Equal("Basic Drill", Text("frame_curdrill/label_name"));
		Assert.Equal("Basic Engine", Text("frame_curEngine/label_name"));
		Assert.Equal("Basic Fan", Text("frame_curFan/label_name"));
		Assert.Equal("5", Text("label_totalPower"));

		// no money, no unlock; no craft while locked, and no minerals used
		string row = "Panel_CraftDrill/Grid_CraftDrill/1";
		cargo.loadMineral(ENUM.MineralId.Coal, 45);
		UnlockAndCraft("Panel_CraftDrill/Grid_CraftDrill", 1);
		Assert.True(Shown(row + "/panel_lock"));
		Assert.Equal(45UL, cargo.getMineralAmount(ENUM.MineralId.Coal));
		// 1300 pays for both the unlock and the craft of row 1 exactly, since the money reads 0 at
		// the end of this fact after crafting one drill, one engine and one fan.
		cargo.moneyIncrease(1300);
		Do("press " + P + row + " Unlock");
		Assert.True(Shown(row + "/panel_unlock"));
		Do("press " + P + row + " Craft");
		Assert.True(Shown(row + "/panel_use") && Shown(row + "/label_use"));
		// Once the copper drill is worn, the basic drill's row 0 shows its equip button again.
		Assert.True(Shown("Panel_CraftDrill/Grid_CraftDrill/0/btn_equip"));
		// A crafted part is equipped at once: the total goes from 5 to 13, then to 19 with the
		// engine and 23 with the fan.
		Assert.Equal("13", Text("label_totalPower"));

		Do("press panel_drill Open_Panel_CraftEngine");
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 1);
		Assert.Equal("19", Text("label_totalPower"));
		Do("press panel_drill Open_Panel_CraftFan");
		UnlockAndCraft("Panel_CraftFan/Grid_CraftFan", 1);
		Assert.Equal("23", Text("label_totalPower"));
		Assert.Equal("Copper Drill", Text("frame_curdrill/label_name"));
		Assert.Equal("Steam Engine", Text("frame_curEngine/label_name"));
		Assert.Equal("Double Fan", Text("frame_curFan/label_name"));
		Assert.Equal(0UL, cargo.getCurmoney());
	}

	[Fact]
	public void TheEngineBoostMultipliesTheWholePower()
	{
		cargo.equipCargo(ENUM.CargoId.BOX_LARGE);
		cargo.moneyIncrease(200000000);
		cargo.loadMineral(ENUM.MineralId.Painite, 6000);
		cargo.loadMineral(ENUM.MineralId.BlackOpal, 1200);
		OpenDrillPanel();
		// Engine row 9 is the DrillKingEngine, crafted with the Painite and BlackOpal loaded
		// above.
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 9);
		Assert.Equal(ENUM.EngineId.DrillKingEngine, drill.getCurEngineId());
		// (2 + 120000 + 1) * 1.5 = 180004.5, the fraction dropped
		Assert.Equal(180004UL, drill.getCurPower());
		// The engine frame shows the multiplier that the power calculation above applies.
		Assert.Equal("1.5", Text("frame_curEngine/label_buster"));
		Assert.True(Shown("frame_curEngine/buster"));
	}

	[Fact]
	public void SetPartsEquipOnlyAsAWholeSet()
	{
		LoadSet(ENUM.MineralId.Uranium238, ENUM.MineralId.Uranium235, 300, 300000000000);
		UnlockAndCraft("Panel_CraftDrill/Grid_CraftDrill", 13);
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 12);
		// Crafting two parts of a set does not equip them while the third part is missing, so the
		// basic drill stays on.
		Assert.Equal(ENUM.DrillId.BasicDrill, drill.getCurDrillId());

		// without the fan the set is not whole
		Do("press " + P + "Panel_CraftDrill/Grid_CraftDrill/13 eauipDrill");
		Assert.True(Shown("panel_gumWarning"));
		Assert.Equal(5UL, drill.getCurPower());
		Do("press panel_drill close_gumWarning");

		UnlockAndCraft("Panel_CraftFan/Grid_CraftFan", 13);
		// After the third part is crafted the hold reads 0, so the three crafts used up the loaded
		// minerals.
		Assert.Equal(0.0, cargo.getCurCapacity());
		Do("press " + P + "Panel_CraftFan/Grid_CraftFan/13 eauipDrill");
		Assert.False(Shown("panel_gumWarning"));
		Assert.Equal(ENUM.DrillId.SwordDrill_swear, drill.getCurDrillId());
		Assert.Equal(ENUM.EngineId.SwordEngine_swear, drill.getCurEngineId());
		// The three set parts' powers are summed and doubled: (6000000 + 2000000 + 3500000) × 2 =
		// 23000000.
		Assert.Equal((6000000UL + 2000000 + 3500000) * 2, drill.getCurPower());

		// the swear sword's bonus starts with the next dig
		int depth = Earth.getInstance().getdepth();
		// Half a second of play lets the drill dig, shown by the greater depth, and that dig sets
		// the bonus to 100.
		Run(0.5f);
		Assert.True(Earth.getInstance().getdepth() > depth);
		Assert.Equal(100f, drill.getProductSward());
		// a hidden set drops its boost, and the next dig once shown starts it again
		var set = new[] { drill.curDrill, drill.curEngine, drill.curFan };
		// Deactivating the three worn objects drops the bonus to 0 at once; after they are
		// reactivated, half a second of digging is needed to bring it back.
		foreach (var part in set) part.SetActive(false);
		Assert.Equal(0f, drill.getProductSward());
		foreach (var part in set) part.SetActive(true);
		Run(0.5f);
		Assert.Equal(100f, drill.getProductSward());

		// Equipping the basic drill takes off the whole set, so the engine and fan also go back to
		// basic, the power returns to 5 and the bonus to 0.
		Do("press " + P + "Panel_CraftDrill/Grid_CraftDrill/0 eauipDrill");
		Run(0.1f);
		Assert.Equal(ENUM.FanId.BasicFan, drill.getCurFanId());
		Assert.Equal(ENUM.EngineId.BasicEngine, drill.getCurEngineId());
		Assert.Equal(5UL, drill.getCurPower());
		Assert.Equal(0f, drill.getProductSward());

		// crafting a plain part over the worn set leaves the other two parts basic
		Do("press " + P + "Panel_CraftFan/Grid_CraftFan/13 eauipDrill");
		cargo.moneyIncrease(3000);
		cargo.loadMineral(ENUM.MineralId.Copper, 100);
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 2);
		Run(0.1f);
		Assert.Equal("Basic Drill", Text("frame_curdrill/label_name"));
		Assert.Equal("Basic Fan", Text("frame_curFan/label_name"));
		// The drill and fan slots fall back to basic rather than keeping set parts, so the total
		// is 33 and there is no bonus.
		Assert.Equal("33", Text("label_totalPower"));
		Assert.Equal(0f, drill.getProductSward());
	}

	[Fact]
	public void ASetPutOnOverAnotherDigsAtItsOwnBonus()
	{
		LoadSet(ENUM.MineralId.Uranium234, ENUM.MineralId.Plutonium1, 600, 600000000000);
		UnlockAndCraft("Panel_CraftDrill/Grid_CraftDrill", 14);
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 13);
		UnlockAndCraft("Panel_CraftFan/Grid_CraftFan", 14);
		// Sixty DebugEarth steps take the earth far deeper before the set is equipped.
		for (int i = 0; i < 60; i++) Earth.getInstance().DebugEarth();
		// Equipping the same set twice keeps its bonus at 50 on each press, so the bonus does not
		// build up.
		for (int i = 0; i < 2; i++)
		{
			Do("press " + P + "Panel_CraftDrill/Grid_CraftDrill/14 eauipDrill");
			Assert.Equal(ENUM.DrillId.SwordDrill_earth, drill.getCurDrillId());
			Assert.Equal(50f, drill.getProductSward());
		}
	}
}
