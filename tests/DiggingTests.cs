/*
 * Tests of digging, hit points, the day cycle and the play-time count. Unlike the other test
 * classes, each test calls ResumedGame itself. Depth labels and the drill are placed at −3 units
 * per km. The earth is hit directly or stepped with DebugEarth, and the results are read back
 * through the singletons.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DiggingTests : GameTest
{
	static Earth earth { get { return Earth.getInstance(); } }
	static float drillY { get { return Host.Resolve("Drill").transform.position.y; } }

	static TextMesh Label(string text)
	{
		// Takes the last TextMesh whose text matches exactly. Linq's Last throws if none matches,
		// so a missing label fails the test.
		return Engine.Objects().Select(o => o.GetComponent<TextMesh>()).Last(t => t != null && t.text == text);
	}

	[Fact]
	public void AMinuteDigsDownAndTheDebugCubeJumps()
	{
		ResumedGame();
		Do("run 60");
		int depth = earth.getdepth();
		Assert.True(depth >= 5);
		// Depth labels carry two leading spaces and sit at −3 × depth.
		Assert.Equal(-3f * depth, Label("  " + depth + "km").transform.position.y);
		// The drill sits within the band of the step it is breaking.
		Assert.InRange(drillY, -3f * (depth + 1), -3f * depth);

		Do("tap DebugCube");
		Do("tap DebugCube");
		Assert.Equal(100000UL, Cargo.getInstance().getMineralAmount(ENUM.MineralId.Viberanum));
		Assert.Equal(999999999999UL, Drill.getInstance().getCurPower());
		depth = earth.getdepth();
		Do("tap DebugCube");
		// 100 km, and the frame's dig breaks one more step
		Assert.Equal(depth + 101, earth.getdepth());
	}

	[Fact]
	public void HitPointsGrowPerStepAndTheDrillSitsWithinIt()
	{
		ResumedGame();
		// A time scale of 0 stops the frame's own digging, so only the direct hits below change
		// the hit points.
		Time.timeScale = 0;
		var told = new List<int>();
		Earth.callBack listener = d => told.Add(d);
		earth.AddDigListener(listener);
		earth.beHited(earth.getcurHp() - 0.5);
		Do("run 0.05");
		Assert.Equal(0.5f, earth.getcurHp());
		Assert.Equal(0.2f, earth.getDivMaxHp());
		Assert.Equal(-2.7f, drillY, 4);

		earth.beHited(0.5);
		// The 0.5 hit breaks step 1, and step 1 then holds 6 hit points.
		Assert.Equal(6f, earth.getcurHp());
		earth.beHited(1000);
		Assert.Equal(2, earth.getdepth());
		// The 1000 hit breaks only one step. The excess is dropped: depth 2 holds 9 hit points.
		Assert.Equal(9f, earth.getcurHp());
		Assert.Equal(-6f, Label("  2km").transform.position.y);
		Assert.Equal(new[] { 1, 2 }, told);

		earth.removeDigListener(listener);
		for (int i = 0; i < 59; i++) earth.DebugEarth();
		float deep = earth.getcurHp();
		earth.DebugEarth();
		earth.DebugEarth();
		float m = 12000 - 6102;
		// After these 61 steps, the hit points are 5 + (12000 − 6102)² and lower than two steps
		// earlier.
		Assert.Equal(5 + m * m, earth.getcurHp());
		Assert.True(earth.getcurHp() < deep);
		// The removed listener hears none of the later steps.
		Assert.Equal(2, told.Count);
	}

	[Fact]
	public void ADayChangeFlipsTheSunAndSwordBrightFollowsIt()
	{
		ResumedGame();
		var drill = Drill.getInstance();
		int changes = 0;
		Timer.getInstance().AddDayChangeListener(() => changes++);
		Do("run 290");
		// By 290 s the sun is up.
		Assert.True(Timer.getInstance().getSun());
		drill.equipDrill(ENUM.DrillId.SwordDrill_bright);
		drill.equipEngine(ENUM.EngineId.SwordEngine_bright);
		drill.equipFan(ENUM.FanId.SwordFan_bright);
		drill.powersetDebug(5);
		Do("run 1");
		Assert.Equal(2f, drill.getProductSward());

		Do("run 10");
		Assert.False(Timer.getInstance().getSun());
		Assert.Equal(1, changes);
		// Ten seconds later night falls, and Sword bright produces nothing while the sun is down.
		Assert.Equal(0f, drill.getProductSward());
		Do("run 300");
		Assert.True(Timer.getInstance().getSun());
		Assert.Equal(2, changes);
		Assert.Equal(2f, drill.getProductSward());

		drill.equipDrill(ENUM.DrillId.BasicDrill);
		drill.equipEngine(ENUM.EngineId.BasicEngine);
		drill.equipFan(ENUM.FanId.BasicFan);
		Do("run 0.05");
		Assert.Equal(0f, drill.getProductSward());
		// With basic parts equipped, no Sword_bright object is left in the scene.
		Assert.Equal(0, Engine.Objects().Count(o => o.GetComponent<Sword_bright>() != null));
	}

	[Fact]
	public void HoursPlayedCountWhilePausedAndSurviveASave()
	{
		ResumedGame();
		Time.timeScale = 0;
		Do("run 36");
		float hours = Timer.getInstance().getRealTimeSpendHour();
		// With a time scale of 0, hours still count: 36 s / 3600 = 0.01 h.
		Assert.Equal(0.01, hours, 3);
		FileManager.getInstance().save();
		Do("load game");
		// A save followed by a load keeps the hours.
		Assert.Equal(hours, Timer.getInstance().getRealTimeSpendHour(), 4);
	}
}
