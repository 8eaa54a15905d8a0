/*
 * Tests of the cargo hold, driven through the scripted commands of the GameTest base: xUnit builds
 * a new instance for each test, so the constructor resumes a fresh game every time. Each test then
 * loads minerals or money straight into the Cargo singleton, presses named UI paths, and checks
 * money, mineral amounts, label text, panel activity and the last sound played. The licence and
 * mineral-safe steps follow one another inside a single test, because the later asserts build on
 * the money the earlier sales left.
 */
using UnityEngine;
using Xunit;

public class CargoTests : GameTest
{
	/// <summary>
	/// Row prefix of the sell grid. The row index is appended, as in SELL + "3", and a button name
	/// follows it in the press command.
	/// </summary>
	const string SELL = "panel_cargo/Panel_MineralSell/Grid_Mineral/";
	const string CRAFT = "panel_cargo/Panel_CargoCraft/Grid_CraftCargo/1";
	static Cargo cargo { get { return Cargo.getInstance(); } }
	/// <summary>
	/// Name of the clip last passed to PlayOneShot on the SoundManager's AudioSource. It throws if
	/// no one-shot has been played yet.
	/// </summary>
	static string lastSound { get { return SoundManager.getInstance().GetComponent<AudioSource>().lastOneShot.name; } }

	public CargoTests() { ResumedGame(); }

	[Fact]
	public void AFullHoldFlashesUntilSold()
	{
		var tween = Get<TweenColor>("mainMineralView/tweenMaxCapacity");
		Do("run 1");
		Assert.False(tween.enabled);
		cargo.loadMineral(ENUM.MineralId.Coal, 5000);
		Do("run 1");
		// The 5000 loaded Coal leaves the hold reporting 1000. At that level the max-capacity
		// colour tween is running.
		Assert.Equal(1000.0, cargo.getCurCapacity());
		Assert.True(tween.enabled);

		Do("press UI OpenCargoPanel");
		Do("press " + SELL + "0 sell");
		Assert.False(tween.enabled);
		// Selling the Coal row is enough to switch the tween off again.
		Assert.True(cargo.getCurmoney() >= 1000);
	}

	[Fact]
	public void SellRowPaysCostTimesAmountTimesLicence()
	{
		cargo.loadMineral(ENUM.MineralId.Gold, 3);
		Do("tap DebugCube");
		Do("press UI open_panel_ufo");
		Do("press panel_ufo/panel_tradeLicense upgrade");
		Do("press UI closePanel");
		// The upgrade raises the licence power to 2, which doubles each sale below.
		Assert.Equal(2, TradeLicense.getInstance().getPower());
		Do("press UI OpenCargoPanel");

		Do("press " + SELL + "3 sell");
		// The gold price is not read here. The sum only fits 16 per unit: 16 × 3 × 2 = 96.
		Assert.Equal(96UL, cargo.getCurmoney());
		Do("run 0.1");
		Assert.Equal("0", Get<UILabel>(SELL + "3/label_curAmount").text);
		// A row that is already empty pays nothing, so the money stays at 96.
		Do("press " + SELL + "3 sell");
		Assert.Equal(96UL, cargo.getCurmoney());

		// With mineral-safe on, the row only opens the confirm popup.
		cargo.unloadMineral(ENUM.MineralId.Viberanum, 95000);
		cargo.loadMineral(ENUM.MineralId.Silver, 5);
		Do("press panel_adjust mineralSafe");
		Do("press " + SELL + "2 sell");
		Assert.True(Host.Resolve("panel_confirm").activeSelf);
		Assert.Equal(96UL, cargo.getCurmoney());
		Do("press panel_confirm sell");
		Assert.False(Host.Resolve("panel_confirm").activeSelf);
		// Confirming sells the 5 Silver: 4 × 5 × licence 2 = 40, so 136 in all.
		Assert.Equal(96UL + 4 * 5 * 2, cargo.getCurmoney());
	}

	[Fact]
	public void UnlockCraftAndEquipABasicBox()
	{
		Do("press UI OpenCargoPanel");
		Do("press panel_cargo openPanel_CargoCraft");
		Assert.Equal(ENUM.CargoId.BOX_SMALL, cargo.getCurCargo());

		Do("press " + CRAFT + " Unlock");
		Assert.Equal("fail", lastSound);
		// Without money, Unlock fails with the "fail" sound and the lock panel stays shown.
		Assert.True(Host.Resolve(CRAFT + "/panel_lock").activeSelf);

		cargo.moneyIncrease(1700);
		Do("press " + CRAFT + " Craft");
		// Craft on a locked box leaves it locked.
		Assert.Equal(ENUM.StateOfPurchase.Lock, ShopOfCargo.getInstance().getCargoPurchaseState(ENUM.CargoId.BOX_BASIC));
		Do("press " + CRAFT + " Unlock");
		// The unlock takes all but 100 of the money.
		Assert.Equal(100UL, cargo.getCurmoney());
		Assert.True(Host.Resolve(CRAFT + "/panel_unlock").activeSelf);

		cargo.loadMineral(ENUM.MineralId.Gold, 4);
		cargo.loadMineral(ENUM.MineralId.Silver, 3);
		// Crafting with 4 Gold and only 3 Silver fails and consumes nothing.
		Do("press " + CRAFT + " Craft");
		Assert.Equal("fail", lastSound);
		Assert.Equal(4UL, cargo.getMineralAmount(ENUM.MineralId.Gold));

		cargo.loadMineral(ENUM.MineralId.Silver, 1);
		Do("press " + CRAFT + " Craft");
		Assert.Equal(ENUM.CargoId.BOX_BASIC, cargo.getCurCargo());
		// With one more Silver the craft succeeds, uses all 4 Gold and 4 Silver, and equips the
		// new box.
		Assert.Equal(0UL, cargo.getMineralAmount(ENUM.MineralId.Gold) + cargo.getMineralAmount(ENUM.MineralId.Silver));
		Assert.Equal("5000", Get<UILabel>("panel_cargo/panel_curCargo/lable_MaxCapacity").text);
		Assert.True(Host.Resolve(CRAFT + "/label_use").activeSelf);
	}

	[Fact]
	public void ChangerTradesViberanumAtTheShopRate()
	{
		cargo.loadMineral(ENUM.MineralId.Viberanum, 12);
		Do("press UI open_panel_mineralchanger");
		Do("press panel_mineralChanger/Grid_Mineral/11 change");
		// Californium costs 5 Viberanum here: 12 − 5 = 7.
		Assert.Equal(7UL, cargo.getMineralAmount(ENUM.MineralId.Viberanum));
		Assert.Equal(1UL, cargo.getMineralAmount(ENUM.MineralId.Californium));
		Do("run 0.1");
		Assert.Equal("7", Get<UILabel>("panel_mineralChanger/label_curVibranum").text);

		// 5000 Copper for one Viberanum does not fit the small box: nothing changes.
		Do("press panel_mineralChanger/Grid_Mineral/1 change");
		Assert.Equal(7UL, cargo.getMineralAmount(ENUM.MineralId.Viberanum));
		Assert.Equal(0UL, cargo.getMineralAmount(ENUM.MineralId.Copper));
		Do("press panel_mineralChanger/Grid_Mineral/9 change");
		Assert.Equal(1UL, cargo.getMineralAmount(ENUM.MineralId.RedDiamond));
	}
}
