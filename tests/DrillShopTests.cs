using UnityEngine;
using Xunit;

public class DrillShopTests : GameTest
{
	const string P = "panel_drill/";
	static Cargo cargo { get { return Cargo.getInstance(); } }
	static ShopOfDrill shop { get { return ShopOfDrill.getInstance(); } }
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
		Do("press " + P + list + "/" + n + " Unlock");
		Do("press " + P + list + "/" + n + " Craft");
	}

	[Fact]
	public void TheDrillPanelFollowsCraftedParts()
	{
		Do("tap Drill");
		Assert.Equal("Basic Drill", Text("frame_curdrill/label_name"));
		Assert.Equal("Basic Engine", Text("frame_curEngine/label_name"));
		Assert.Equal("Basic Fan", Text("frame_curFan/label_name"));
		Assert.Equal("5", Text("label_totalPower"));

		string row = "Panel_CraftDrill/Grid_CraftDrill/1";
		Assert.True(Shown(row + "/panel_lock"));
		cargo.moneyIncrease(1300);
		cargo.loadMineral(ENUM.MineralId.Coal, 45);
		Do("press " + P + row + " Unlock");
		Assert.True(Shown(row + "/panel_unlock"));
		Do("press " + P + row + " Craft");
		Assert.True(Shown(row + "/panel_use") && Shown(row + "/label_use"));
		Assert.True(Shown("Panel_CraftDrill/Grid_CraftDrill/0/btn_equip"));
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
	public void UnlockAndCraftRules()
	{
		var id = ENUM.DrillId.PlatinumDrill;
		cargo.moneyIncrease(19999);
		Assert.False(shop.unLockDrill(id, cargo));
		Assert.Equal(19999UL, cargo.getCurmoney());

		cargo.loadMineral(ENUM.MineralId.Copper, 300);
		cargo.loadMineral(ENUM.MineralId.Silver, 100);
		Assert.False(shop.craftDrill(id, cargo, drill));
		Assert.Equal(ENUM.StateOfPurchase.Lock, shop.getDrillPurchaseState(id));
		Assert.Equal(400.0, cargo.getCurCapacity());

		cargo.moneyIncrease(1);
		Assert.True(shop.unLockDrill(id, cargo));
		cargo.unloadMineral(ENUM.MineralId.Silver, 1);
		Assert.False(shop.craftDrill(id, cargo, drill));
		Assert.Equal(300UL, cargo.getMineralAmount(ENUM.MineralId.Copper));
		Assert.Equal(ENUM.StateOfPurchase.Unlock, shop.getDrillPurchaseState(id));

		cargo.loadMineral(ENUM.MineralId.Silver, 1);
		Assert.True(shop.craftDrill(id, cargo, drill));
		Assert.Equal(0.0, cargo.getCurCapacity());
		Assert.Equal(id, drill.getCurDrillId());
		Assert.Equal(150UL + 2 + 1, drill.getCurPower());
	}

	[Fact]
	public void TheEngineBoostMultipliesTheWholePower()
	{
		cargo.equipCargo(ENUM.CargoId.BOX_LARGE);
		cargo.moneyIncrease(200000000);
		cargo.loadMineral(ENUM.MineralId.Painite, 6000);
		cargo.loadMineral(ENUM.MineralId.BlackOpal, 1200);
		OpenDrillPanel();
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 9);
		Assert.Equal(ENUM.EngineId.DrillKingEngine, drill.getCurEngineId());
		// (2 + 120000 + 1) * 1.5 = 180004.5, the fraction dropped
		Assert.Equal(180004UL, drill.getCurPower());
		Assert.Equal("1.5", Text("frame_curEngine/label_buster"));
		Assert.True(Shown("frame_curEngine/buster"));
	}

	[Fact]
	public void SetPartsEquipOnlyAsAWholeSet()
	{
		cargo.equipCargo(ENUM.CargoId.BOX_ZETTA);
		cargo.moneyIncrease(300000000000);
		cargo.loadMineral(ENUM.MineralId.Uranium238, 75000);
		cargo.loadMineral(ENUM.MineralId.Uranium235, 24000);
		cargo.loadMineral(ENUM.MineralId.Viberanum, 300);
		OpenDrillPanel();
		UnlockAndCraft("Panel_CraftDrill/Grid_CraftDrill", 13);
		UnlockAndCraft("Panel_CraftEngine/Grid_CraftEngine", 12);
		Assert.Equal(ENUM.DrillId.BasicDrill, drill.getCurDrillId());

		// without the fan the set is not whole
		Do("press " + P + "Panel_CraftDrill/Grid_CraftDrill/13 eauipDrill");
		Assert.True(Shown("panel_gumWarning"));
		Assert.Equal(5UL, drill.getCurPower());
		Do("press panel_drill close_gumWarning");

		UnlockAndCraft("Panel_CraftFan/Grid_CraftFan", 13);
		Assert.Equal(0.0, cargo.getCurCapacity());
		Do("press " + P + "Panel_CraftFan/Grid_CraftFan/13 eauipDrill");
		Assert.False(Shown("panel_gumWarning"));
		Assert.Equal(ENUM.DrillId.SwordDrill_swear, drill.getCurDrillId());
		Assert.Equal(ENUM.EngineId.SwordEngine_swear, drill.getCurEngineId());
		Assert.Equal((6000000UL + 2000000 + 3500000) * 2, drill.getCurPower());

		// the swear sword's bonus starts with the next dig
		int depth = Earth.getInstance().getdepth();
		Run(0.5f);
		Assert.True(Earth.getInstance().getdepth() > depth);
		Assert.Equal(100f, drill.getProductSward());

		Do("press " + P + "Panel_CraftDrill/Grid_CraftDrill/0 eauipDrill");
		Run(0.1f);
		Assert.Equal(ENUM.FanId.BasicFan, drill.getCurFanId());
		Assert.Equal(ENUM.EngineId.BasicEngine, drill.getCurEngineId());
		Assert.Equal(5UL, drill.getCurPower());
		Assert.Equal(0f, drill.getProductSward());
	}
}
