/*
 * Checks the UFO gadget shop and what each gadget does. The constructor resumes a saved game;
 * Craft taps the debug cube for Viberanum, opens the UFO panel, presses the upgrade button of each
 * named gadget panel and closes it. The facts read levels from UFOShop, Viberanum from the cargo
 * and the panel labels, then play time to see the time machine, amplifier, boundary and money
 * collector at work.
 */
using System;
using UnityEngine;
using Xunit;

public class UfoTests : GameTest
{
	const string UFO = "panel_ufo/";
	static UFOShop shop { get { return UFOShop.getInstance(); } }
	static Cargo cargo { get { return Cargo.getInstance(); } }
	static ulong vib { get { return cargo.getMineralAmount(ENUM.MineralId.Viberanum); } }
	static string Text(string path) { return Get<UILabel>(UFO + path).text; }

	public UfoTests() { ResumedGame(); }

	/// <summary>100000 Viberanum from the debug cube, then these gadget panels' buttons pressed.</summary>
	void Craft(params string[] panels)
	{
		Do("tap DebugCube");
		Do("press UI open_panel_ufo");
		foreach (var p in panels) Do("press " + UFO + p + " upgrade");
		Do("press UI closePanel");
	}

	[Fact]
	public void CraftUpgradeCostAndLevelCap()
	{
		Do("press UI open_panel_ufo");
		// With no Viberanum the craft is refused: the level stays 0, the amplifier stays hidden
		// and the changer button opens nothing.
		Do("press " + UFO + "panel_Amplifier upgrade");
		Assert.Equal(0, shop.getUpgradeLevel(ENUM.UFO_Stuff.Amplifier));
		Do("press MineralChanger");
		Assert.False(Host.Resolve("UI/panel_mineralChanger").activeSelf);
		Assert.False(Host.Resolve("Amplifier").activeSelf);
		Assert.Equal("Craft", Text("panel_Amplifier/label_btn"));

		Do("press UI closePanel");
		Craft("panel_Amplifier");
		Do("press UI open_panel_ufo");
		// The craft cost 100 (100000 - 100 = 99900), the first upgrade another 100, and the next
		// is 150.
		Assert.Equal(99900UL, vib);
		Assert.True(Host.Resolve("Amplifier").activeSelf);
		Assert.Equal("Amp Amount120%", Text("panel_Amplifier/power"));
		Assert.Equal("x100", Text("panel_Amplifier/neededVibranum"));
		Do("press " + UFO + "panel_Amplifier upgrade");
		Assert.Equal(99800UL, vib);
		Assert.Equal("Amp Amount170%", Text("panel_Amplifier/power"));
		Assert.Equal("x150", Text("panel_Amplifier/neededVibranum"));

		// 3000, 3000, 6000, 9000 to the top level 4; a fifth press is refused.
		for (int i = 0; i < 5; i++) Do("press " + UFO + "panel_amplifierboundary upgrade");
		// Four paid upgrades take 3000 + 3000 + 6000 + 9000 = 21000, so 99800 - 21000 = 78800.
		Assert.Equal(78800UL, vib);
		Assert.Equal(4, shop.getUpgradeLevel(ENUM.UFO_Stuff.AmplifierOfDrillBoundary));
		Assert.Equal("MAX", Text("panel_amplifierboundary/neededVibranum"));
		Assert.Equal("충격 전달량100%", Text("panel_amplifierboundary/power"));

		foreach (var p in new[] { "panel_tradeLicense", "panel_MoneyCollector", "panel_Artificial", "panel_Artificial", "panel_MineralChanger" })
			Do("press " + UFO + p + " upgrade");
		// The second Artificial press charges nothing because it is already crafted, so the five
		// presses cost 5000, 6000, 16000 and 2500.
		Assert.Equal(78800UL - 5000 - 6000 - 16000 - 2500, vib);
		Assert.Equal("x2", Text("panel_tradeLicense/power"));
		Assert.Equal("이동속도0.8", Text("panel_MoneyCollector/power"));
		Assert.False(Host.Resolve(UFO + "panel_Artificial/btn_craft").activeSelf);
		Assert.True(Host.Resolve(UFO + "panel_Artificial/btn_onoff").activeSelf);
		Assert.False(Host.Resolve(UFO + "panel_MineralChanger/btn_craft").activeSelf);

		// the crafted changer's button opens the trading screen
		Do("press UI closePanel");
		Do("press MineralChanger");
		Assert.True(Host.Resolve("UI/panel_mineralChanger").activeSelf);
		Assert.Equal(vib.ToString(), Get<UILabel>("panel_mineralChanger/label_curVibranum").text);
	}

	[Fact]
	public void TimeMachineShootsOnATapOrByTheIntelligence()
	{
		Craft("panel_Artificial");
		Do("press UI open_panel_ufo");
		Do("press " + UFO + "panel_Artificial Switch");
		Do("press " + UFO + "panel_timeMachine upgrade");
		Do("press UI closePanel");
		Run(2);
		// After 2 s the machine is charged but has not fired by itself, so the time scale is still
		// 1.
		Assert.True(TimeMachine.getInstance().getisCharged());
		Assert.Equal(1f, Time.timeScale);

		Do("tap Timemachine");
		Assert.Equal(2f, Time.timeScale);
		// A tap doubles the time scale for about 10 s; a second tap before the machine charges
		// again does nothing.
		Run(9.5f);
		Assert.Equal(2f, Time.timeScale);
		Run(1);
		Assert.Equal(1f, Time.timeScale);
		Do("tap Timemachine");
		Assert.Equal(1f, Time.timeScale);

		Do("press UI open_panel_ufo");
		// The second Switch press makes the intelligence fire the machine itself once the bar
		// fills, just after 115 s.
		Do("press " + UFO + "panel_Artificial Switch");
		Run(115);
		Assert.Equal(1f, Time.timeScale);
		Assert.InRange(TimeMachine.getInstance().progBar.bar.transform.localScale.x, 0.9f, 1f);
		Run(10);
		Assert.Equal(2f, Time.timeScale);
	}

	[Fact]
	public void AmplifierTapBoostsTheDrillForTenSeconds()
	{
		Craft("panel_Amplifier");
		Do("tap DebugCube");
		var drill = Drill.getInstance();
		double plain = drill.getCurRealPower();
		Do("tap Amplifier");
		// During the tap the drill's real power is about 2.2 times the plain value, and it is back
		// to the plain value after 10.5 s.
		Assert.InRange(drill.getCurRealPower() / plain, 2.19, 2.21);
		Run(10.5f);
		Assert.InRange(drill.getCurRealPower() / plain, 0.99, 1.01);
	}

	[Fact]
	public void BoundaryCarriesItsShareOfTheLeftOverOnceCrafted()
	{
		var earth = Earth.getInstance();
		// Hits the earth with its hp plus 10 and returns 5 + depth² minus the hp left: 0 before
		// crafting, 1 after the craft and 4 after one upgrade.
		Func<float> hitPast = () =>
		{
			earth.beHited(earth.getcurHp() + 10);
			return 5f + earth.getdepth() * earth.getdepth() - earth.getcurHp();
		};
		Assert.Equal(0f, hitPast(), 3);
		Craft("panel_amplifierboundary");
		Assert.Equal(1f, hitPast(), 3);
		Do("press UI open_panel_ufo");
		Do("press " + UFO + "panel_amplifierboundary upgrade");
		Assert.Equal(4f, hitPast(), 3);
	}

	[Fact]
	public void MoneyCollectorSellsTheHoldWhenBackUp()
	{
		Craft("panel_MoneyCollector");
		ulong left = vib;
		Run(5);
		var collector = MoneyCollector.getInstance().transform;
		// After 5 s the collector has gone below -3 and has sold nothing; moveCameraPoint moves
		// the camera to within 0.1 above it.
		Assert.True(collector.position.y < -3f);
		Assert.Equal(0UL, cargo.getCurmoney());
		Do("press UI open_panel_ufo");
		Do("press " + UFO + "panel_MoneyCollector moveCameraPoint");
		Assert.InRange(Scrolling.getInstance().transform.position.y - collector.position.y, 0f, 0.1f);

		// At the drill near 27 s, back at the surface near 53 s.
		Do("press UI closePanel");
		// At 35 s no money has come in; by 60 s all the Viberanum has been sold for at least 5000
		// money each.
		Run(35);
		Assert.Equal(0UL, cargo.getCurmoney());
		Run(25);
		Assert.Equal(0UL, vib);
		Assert.True(cargo.getCurmoney() >= left * 5000);
	}
}
