/*
 * Checks the control tower's quest list and the scene events that complete quests. The helpers
 * read a quest's state from ControllCenter, tell whether an object is inactive or gone, push the
 * earth deeper with DebugEarth, and tap a character and then press through its talk box. Each fact
 * resumes a saved game, plays events with taps and frames, and asserts the quest states along with
 * which objects are shown or removed.
 */
using UnityEngine;
using Xunit;

public class QuestTests : GameTest
{
	ControllCenter.StateofQuest Quest(int n) { return ControllCenter.getInstance().getQuestState(n); }
	static bool Active(string path) { return Host.Resolve(path).activeSelf; }
	/// <summary>
	/// GameObject.Find returns only active objects, so this is true for a destroyed object and also
	/// for an inactive one.
	/// </summary>
	static bool Gone(string name) { return GameObject.Find(name) == null; }
	static void Deeper(int times) { for (int i = 0; i < times; i++) Earth.getInstance().DebugEarth(); }

	void Talk(string obj, int lines)
	{
		Do("tap " + obj);
		for (int i = 0; i < lines; i++) Do("press talkbox(Clone)");
	}

	[Fact]
	public void TheTowerListsFortyQuestsAndLocksTabsByDepth()
	{
		ResumedGame();
		Do("tap ControllTower");
		Assert.Equal("1. Dig 7km", Get<UILabel>("quest1/label_title").text);
		Assert.Equal("15,000", Get<UILabel>("quest1/label_reward").text);
		// At the start tab 3 shows its lock panel instead of its quests, while tab 1 is open;
		// sixty DebugEarth steps unlock tabs 2 to 4.
		Do("press panel_controlltower/tab3");
		Assert.True(Active("panel_controlltower/q3_lock"));
		Assert.False(Active("panel_controlltower/panel_qq3"));
		Do("press panel_controlltower/tab1");
		Assert.False(Active("panel_controlltower/q3_lock"));
		Assert.True(Active("panel_controlltower/panel_qq1"));
		Deeper(60);
		for (int t = 2; t <= 4; t++)
		{
			Do("press panel_controlltower/tab" + t);
			Assert.False(Active("panel_controlltower/q" + t + "_lock"));
		}
		Run(0.1f);
		Assert.Equal("40. Reach the opposite of earth. ", Get<UILabel>("quest40/label_title").text);
		Assert.Equal("4,000,000,000,000", Get<UILabel>("quest40/label_reward").text);
	}

	[Fact]
	public void DiggingSevenKmCompletesQuestOneWhichPaysOnce()
	{
		ResumedGame();
		Do("tap ControllTower");
		// Pressing the reward before the quest is complete pays nothing.
		Do("press quest1/btn_Reward");
		Assert.Equal(0UL, Cargo.getInstance().getCurmoney());
		Run(45);
		Assert.True(Earth.getInstance().getdepth() >= 7);
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(1));
		ulong money = Cargo.getInstance().getCurmoney();
		// Three reward paths are tried, through the button, the quest's reward message and a
		// direct call, yet 15000 is paid only once and the quest turns rewarded.
		Do("press quest1/btn_Reward");
		Do("press quest1 reward");
		ControllCenter.getInstance().reward(1);
		Assert.Equal(money + 15000, Cargo.getInstance().getCurmoney());
		Assert.Equal(ControllCenter.StateofQuest.rewarded, Quest(1));
		Assert.False(Active("quest1/btn_Reward"));
		Assert.True(Active("quest1/sprite_complate"));
	}

	[Fact]
	public void TheUndergroundUfoTalksThenLeavesForTheSky()
	{
		ResumedGame();
		Do("tap UFO_UnderGround");
		Run(1.5f);
		Assert.Equal("...beep. You found us.", Get<UILabel>("talkbox(Clone)").text);
		Do("tap ControllTower");
		// While the talk box is open, taps on other objects are blocked and the host reports this
		// in its output.
		Assert.Contains("blocked", host.output.ToString());
		for (int i = 0; i < 3; i++) Do("press talkbox(Clone)");
		Assert.True(Gone("talkbox(Clone)"));
		Assert.False(Active("clickDisabled_collider"));
		Run(5);
		Assert.True(Gone("UFO_UnderGround"));
		Assert.True(Active("UFO_Sky"));
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(7));
		Do("tap UFO_Sky");
		Assert.True(Active("UI/panel_ufo"));
		// Every panel that panel_ufo lists is active once the sky UFO is tapped.
		Assert.All(Get<panel_ufoMain>("panel_ufo").panels, p => Assert.True(p.activeInHierarchy));
	}

	[Fact]
	public void TheMonsterTalksAndRunsOff()
	{
		ResumedGame();
		Talk("monster", 2);
		float x = Host.Resolve("monster").transform.position.x;
		Run(1);
		// Within one second the monster moves more than 5 units sideways, then it is gone by five
		// seconds.
		Assert.True(System.Math.Abs(Host.Resolve("monster").transform.position.x - x) > 5);
		Run(4);
		Assert.True(Gone("monster"));
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(9));
	}

	[Fact]
	public void TheWispTownLetsItsWispsOut()
	{
		ResumedGame();
		Do("press Enter");
		Do("press UI OpenCargoPanel");
		// The cargo panel does not open until the wisp town's talk is done, and it opens once
		// quest 17 is complete.
		Assert.False(Active("UI/panel_cargo"));
		Talk("wispTown", 2);
		Assert.True(Active("wisps"));
		Run(5);
		Assert.True(Gone("wispTown"));
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(17));
		Do("press UI OpenCargoPanel");
		Assert.True(Active("UI/panel_cargo"));
	}

	/// <summary>A saved game whose wisps are out, with the red window two seconds away.</summary>
	void WispsSaved(int number)
	{
		FileManager.getInstance().save();
		// These keys are written after save() so the reload starts with the wisps already out, at
		// level 1 and 2 s from the next window.
		PlayerPrefs.SetInt("quest17", 2);
		PlayerPrefs.SetString(wisp.isFirst, "no");
		PlayerPrefs.SetString("wisps_number", number.ToString());
		PlayerPrefs.SetString("wisps_level", "1");
		PlayerPrefs.SetString("wisps_remainTimeToProliferation", "2");
		Do("load game");
		Run(0.5f);
	}

	/// <summary>
	/// The count is read from PlayerPrefs, so a save is written first to get the current value.
	/// </summary>
	string Wisps() { FileManager.getInstance().save(); return PlayerPrefs.GetString("wisps_number"); }

	[Fact]
	public void WispsGatherDoubleInTheRedWindowAndHalveWhenItIsMissed()
	{
		WispsSaved(2);
		var bar = Host.Resolve("wisps/progbar/bar");
		Do("tap wisps");
		Assert.Equal("2", Wisps());
		Run(5);
		// A tap does nothing before the window; after 5 s the bar is red, and a tap then doubles 2
		// wisps to 4 and turns the bar back to yellow.
		Assert.Equal(Color.red, bar.GetComponent<SpriteRenderer>().color);
		Do("tap wisps");
		Run(1.2f);
		Assert.Equal("4", Wisps());
		Assert.Equal(Color.yellow, bar.GetComponent<SpriteRenderer>().color);
		ulong u = Cargo.getInstance().getMineralAmount(ENUM.MineralId.Unobtainium);
		Run(10);
		// Four wisps gather 7 to 9 Unobtainium in 10 s.
		Assert.InRange(Cargo.getInstance().getMineralAmount(ENUM.MineralId.Unobtainium) - u, 7UL, 9UL);

		WispsSaved(2);
		// 200 s with no tap lets windows pass, which halves the 2 wisps to 1.
		Run(200);
		Assert.Equal("1", Wisps());
		Assert.Equal(Color.yellow, Host.Resolve("wisps/progbar/bar").GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void ADragonBallRisesAwayAndItsUfoStays()
	{
		ResumedGame();
		Do("tap dragonbal1");
		Run(1);
		// After one second the tapped ball is above y = -3 × 620 + 20 = -1840.
		Assert.True(Host.Resolve("dragonbal1").transform.position.y > -3 * 620 + 20);
		Do("tap dragonbal7");
		Run(4);
		Assert.True(Gone("dragonbal1") && Gone("dragonbal7"));
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(19));
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(37));
		Assert.True(Active("dragonbal_ufo1") && Active("dragonbal_ufo7"));
		Assert.False(Active("dragonbal_ufo2"));
		// After a reload the ball stays gone and its UFOs stay shown, while quest 21, for a ball
		// never tapped, is still not done.
		ResumedGame();
		Run(0.1f);
		Assert.True(Gone("dragonbal1") && Active("dragonbal_ufo1") && Active("dragonbal_ufo7"));
		Assert.Equal(ControllCenter.StateofQuest.no, Quest(21));
	}

	[Fact]
	public void TheWispFriendsTalkAndLeave()
	{
		ResumedGame();
		Talk("wispFriends", 2);
		Run(4);
		Assert.True(Gone("wispFriends"));
		Assert.Equal(ControllCenter.StateofQuest.complate, Quest(39));
	}

	[Fact]
	public void QuestFortysRewardLoadsTheEnding()
	{
		ResumedGame();
		// 120 DebugEarth steps and 5 s of play complete quest 40, so its reward button on tab 4
		// can be used.
		Deeper(120);
		Run(5);
		Do("tap ControllTower");
		Do("press panel_controlltower/tab4");
		ulong money = Cargo.getInstance().getCurmoney();
		Do("press quest40/btn_Reward");
		Assert.Contains("scene ending loaded", host.output.ToString());
		// The reward is written to the money_cargo key before the ending scene loads.
		Assert.Equal((money + 4000000000000UL).ToString(), PlayerPrefs.GetString("money_cargo"));
	}
}
