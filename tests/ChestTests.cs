/*
 * Tests of the treasure chest and the gold chest, each run from a freshly resumed game. Positions
 * are checked against depth at 3 units per km, so a depth of 5 lies at y = −15. The tests tap
 * objects found by their clone names and read the reward flags, the quest states and the hold
 * afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChestTests : GameTest
{
	static ChestManager chests { get { return ChestManager.getInstance(); } }
	static Cargo cargo { get { return Cargo.getInstance(); } }
	static ControllCenter.StateofQuest Quest(int n) { return ControllCenter.getInstance().getQuestState(n); }

	public ChestTests() { ResumedGame(); }

	[Fact]
	public void ATreasureChestPaysByDepthAndCompletesQuest6()
	{
		Run(12);
		Assert.Equal(5, Earth.getInstance().getdepth());
		var chest = Host.Resolve("chest(Clone)");
		// −3 × depth 5 = −15: the first chest sits at the 5 km step.
		Assert.Equal(-15f, chest.transform.position.y);
		Assert.False(chests.isreward_afterGameStart);

		// A strong drill passes 10 and 15 km: no second chest while the first lies unopened.
		Do("tap DebugCube");
		Do("tap DebugCube");
		Run(0.5f);
		Assert.True(Earth.getInstance().getdepth() > 15);
		// Assert.Single fails if a second chest spawned at 10 or 15 km.
		Assert.Single(Engine.Objects(), o => o.name == "chest(Clone)");

		ulong money = cargo.getCurmoney();
		Do("tap chest(Clone)");
		// The chest pays 1000 plus 500 per km of its depth: 1000 + 500 × 5 = 3500.
		Assert.Equal(money + 1000 + 500 * 5, cargo.getCurmoney());
		// The chest has been destroyed, so the Object == operator of the stubs makes it equal
		// null.
		Assert.True(chest == null);
		Assert.True(chests.isreward_afterGameStart);
		Assert.False(chests.isreward_afterGameStart2);
		Run(2);
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(6));
		Assert.Equal(ControllCenter.StateofQuest.no, Quest(8));
		// The next chest also sits at a multiple of 5 km.
		Assert.Equal(0, Host.Resolve("chest(Clone)").GetComponent<Chest>().depth % 5);
	}

	[Fact]
	public void TheDetectorFindsTheGoldChestWhichGivesViberanumAndQuest8()
	{
		Do("tap DebugCube");
		Do("press UI open_panel_ufo");
		Do("press panel_ufo/panel_GoldChestDetector upgrade");
		// Sells the Viberanum left, so the hold has room for the chest's.
		Do("press UI OpenCargoPanel");
		Do("press panel_cargo/Panel_MineralSell/Grid_Mineral/24 sell");
		Do("press UI closePanel");
		var effect = Get<DetectorOfChest>("ChestDetector").effect;
		Run(1);
		// Before any deeper digging, no gold chest exists, which the manager reports as −1.
		Assert.Equal(-1, chests.getExistGoldchestDepth());
		Assert.False(effect.activeSelf);

		Do("tap DebugCube");
		Run(1.5f);
		Drill.getInstance().powersetDebug(1);
		Run(1);
		Assert.Equal(25, chests.getExistGoldchestDepth());
		// −3 × 25 = −75: the gold chest lies at 25 km.
		Assert.Equal(-75f, Host.Resolve("goldChest(Clone)").transform.position.y);
		Assert.True(effect.activeSelf);
		Do("tap ChestDetector");
		// Tapping the detector scrolls the view to the chest's height.
		Assert.Equal(-75f, Scrolling.getInstance().transform.position.y);

		Do("tap goldChest(Clone)");
		Assert.Equal(125UL, cargo.getMineralAmount(ENUM.MineralId.Viberanum));
		Assert.Equal(-1, chests.getExistGoldchestDepth());
		Assert.True(chests.isreward_afterGameStart2);
		Run(2);
		Assert.False(effect.activeSelf);
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(8));
		// Once opened, the gold chest leaves no object behind.
		Assert.True(Engine.Objects().All(o => o.name != "goldChest(Clone)"));
	}
}
