/*
 * Checks how fast miners load minerals, the cost and cap of hiring, and upgrades paid in money or
 * Viberanum. SavedGameWith writes a save, overwrites the miner count and type keys in PlayerPrefs,
 * then reloads, so a test can start with any crew without buying it. The facts run the clock and
 * compare the minerals loaded, or press miner panel buttons and read the MinerManagement singleton
 * and the panel rows.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MinerTests : GameTest
{
	const string CUR = "panel_miner/frame_curMiner";
	const string ROWS = "panel_miner/panel_upgrade/Grid_Frames/";
	static Cargo cargo { get { return Cargo.getInstance(); } }
	static MinerManagement miners { get { return MinerManagement.getInstance(); } }

	/// <summary>A saved game with this many miners of this type.</summary>
	void SavedGameWith(int number, ENUM.MinerId id)
	{
		FileManager.getInstance().save();
		// The keys are written after save() so they replace the saved values and the reload reads
		// these instead.
		PlayerPrefs.SetInt("minerNum_shop", number);
		PlayerPrefs.SetInt("curMinerId_shop", (int)id);
		Do("load game");
		Run(0.05f); // the loaded scene's first frame hires the saved miners
	}

	static ulong Coal() { return cargo.getMineralAmount(ENUM.MineralId.Coal); }

	[Fact]
	public void MinersLoadTheLayerAtTheirSpeed()
	{
		ResumedGame();
		Run(10);
		// One basic miner loads about one Coal a second: 9 to 10 in 10 s, the range allowing for
		// frame timing.
		Assert.InRange(Coal(), 9UL, 10UL);
		Assert.Equal(ENUM.MinerId.BasicMiner, miners.getCurMinerId());

		SavedGameWith(3, ENUM.MinerId.Shovel);
		Assert.Equal(3, miners.getMinernumber());
		ulong before = Coal();
		Run(10);
		// Three shovels load 44 to 45 in 10 s, about 1.5 Coal a second for each miner.
		Assert.InRange(Coal() - before, 44UL, 45UL);

		// a hundred km down the miners load Coltan
		Earth.getInstance().DebugEarth();
		Run(2);
		Assert.InRange(cargo.getMineralAmount(ENUM.MineralId.Coltan), 8UL, 9UL);
	}

	[Fact]
	public void HiringStopsAtSevenWithoutCharge()
	{
		ResumedGame();
		Do("press UI OpenMinerPanel");
		// The first hire costs nothing; the second costs exactly 200, as the money left is 0, and
		// two basic miners give 19 to 20 Coal in 10 s.
		Do("press " + CUR + " Hire");
		Assert.Equal(1, miners.getMinernumber());
		cargo.moneyIncrease(200);
		Do("press " + CUR + " Hire");
		Assert.Equal(2, miners.getMinernumber());
		Assert.Equal(0UL, cargo.getCurmoney());
		ulong before = Coal();
		Run(10);
		Assert.InRange(Coal() - before, 19UL, 20UL);

		// The next five hires cost 12575000 in total, so 1 money remains when the crew reaches its
		// cap of seven.
		cargo.moneyIncrease(12575000 + 1);
		for (int i = 0; i < 5; i++) Do("press " + CUR + " Hire");
		Assert.Equal(7, miners.getMinernumber());
		Assert.Equal(1UL, cargo.getCurmoney());
		Assert.Equal("MAX", Get<UILabel>(CUR + "/lable_hireCost").text);
		cargo.moneyIncrease(100000000);
		// A hire at the cap is refused and charges nothing, so the 100000000 stays.
		Do("press " + CUR + " Hire");
		Assert.Equal(7, miners.getMinernumber());
		Assert.Equal(100000001UL, cargo.getCurmoney());
	}

	[Fact]
	public void UpgradesArePaidInMoneyOrViberanum()
	{
		SavedGameWith(7, ENUM.MinerId.BasicMiner);
		Do("press UI OpenMinerPanel");
		Assert.True(Host.Resolve(ROWS + "1/panel_unlock").activeSelf);
		// With no money the upgrade of the locked row 1 does nothing.
		Do("press " + ROWS + "1 Upgrade");
		Assert.Equal(ENUM.MinerId.BasicMiner, miners.getCurMinerId());

		cargo.moneyIncrease(10000000);
		Do("press " + ROWS + "1 Upgrade");
		Assert.Equal(ENUM.MinerId.Shovel, miners.getCurMinerId());
		Assert.Equal(0UL, cargo.getCurmoney());
		Run(0.1f);
		// The upgrade replaces all seven miner objects, which are rebuilt from the Shovel prefab.
		Assert.Equal(7, Host.Resolve("Miners").transform.childCount);
		Assert.Equal("Shovel(Clone)", Host.Resolve("Miners/6").name);
		Assert.True(Host.Resolve(ROWS + "1/panel_use").activeSelf);
		Assert.True(Host.Resolve(ROWS + "2/panel_unlock").activeSelf);
		Assert.Equal("Shovel", Get<UILabel>(CUR + "/label_name").text);

		SavedGameWith(7, ENUM.MinerId.LagerExcavator);
		Do("press UI OpenMinerPanel");
		cargo.loadMineral(ENUM.MineralId.Viberanum, 500);
		// 500 Viberanum is not enough; after the debug increase of 100000 the upgrade to
		// SuperMiner costs 5000.
		Do("press " + ROWS + "7 UpgradeAsVibera");
		Assert.Equal(ENUM.MinerId.LagerExcavator, miners.getCurMinerId());
		Assert.Equal(500UL, cargo.getMineralAmount(ENUM.MineralId.Viberanum));
		cargo.vibranumincrease_debug();
		Do("press " + ROWS + "7 UpgradeAsVibera");
		Assert.Equal(ENUM.MinerId.SuperMiner, miners.getCurMinerId());
		Assert.Equal(100500UL - 5000, cargo.getMineralAmount(ENUM.MineralId.Viberanum));
		Assert.True(Host.Resolve(ROWS + "8/panel_unlock").activeSelf);

		// with ten hired the last miner has its row too
		SavedGameWith(10, ENUM.MinerId.Cyborg);
		Do("press UI OpenMinerPanel");
		// Ten hired miners give the grid 11 rows, one more than with seven.
		Assert.Equal(11, Host.Resolve(ROWS.TrimEnd('/')).transform.childCount);
		Assert.True(Host.Resolve(ROWS + "9/panel_unlock").activeSelf);
	}

	[Fact]
	public void TheBKeyToastsTheMiningRates()
	{
		ResumedGame();
		// Reflection sets the private waitTime field of the GameManager's gameTest component to 20
		// before 26 s of play; the key's toast text is then caught from the console.
		typeof(gameTest).GetField("waitTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.SetValue(Get<gameTest>("GameManager"), 20);
		var console = Console.Out;
		var toast = new StringWriter();
		Console.SetOut(toast);
		try
		{
			Run(26);
			Do("key B");
		}
		finally { Console.SetOut(console); }
		// The Coal rate reads 1 or a value just below it, depending on frame timing.
		Assert.Matches(@"\[toast\] Coal : (1|0\.9\d*)\n", toast.ToString());
		Assert.Contains("Copper : 0\n", toast.ToString());
	}
}
