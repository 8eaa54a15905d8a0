/*
 * These tests drive the game's UI through the string commands given to Do ("press", "drag",
 * "slide"), then check which scene objects are active, the camera height, time scale, audio volume
 * and the first-run state. Panel names and the button commands that open them are paired by index,
 * so one loop can open each panel in turn. Most tests start from ResumedGame, while the tutorial
 * test starts from the first run. Scrolling is measured as the camera's vertical change across one
 * drag.
 */
using UnityEngine;
using Xunit;

public class UiTests : GameTest
{
	/// <summary>
	/// panels and opens must stay the same length and in matching order, since entry p of opens is
	/// the command expected to show panel p.
	/// </summary>
	static readonly string[] panels = { "panel_miner", "panel_cargo", "panel_drill", "panel_ufo", "panel_menu",
		"panel_controlltower", "panel_help", "panel_mineralChanger", "panel_adjust" };
	static readonly string[] opens = { "OpenMinerPanel", "OpenCargoPanel", "OpenDrillPanel", "open_panel_ufo", "openMenu",
		"openConstrollTower", "open_panel_help", "open_panel_mineralchanger", "open_panel_adjust" };

	static bool Active(string path) { return Host.Resolve(path).activeSelf; }
	static Vector3 Cam() { return Scrolling.getInstance().transform.position; }

	/// <summary>
	/// Reads the camera y before and after a single drag command and returns the difference; with
	/// no target the command ends in a space.
	/// </summary>
	float Dragged(float dy, string on = "")
	{
		float y = Cam().y;
		Do("drag " + dy + " " + on);
		return Cam().y - y;
	}

	[Fact]
	public void DragsScrollOnlyWhileAbleAndTheSliderSetsHowFar()
	{
		ResumedGame();
		Assert.Equal(-2f, Dragged(100), 3);
		Assert.Equal(2f, Dragged(-100), 3);
		// A drag that lands on mainMineralView must not scroll the camera at all.
		Assert.Equal(0f, Dragged(100, "mainMineralView"));
		foreach (var v in new[] { 0, 1 })
		{
			Do("press UI open_panel_adjust");
			Do("slide panel_adjust/slider_sensevalue " + v);
			Do("press UI closePanel");
			// For the same drag of 100, slider value 0 gives -0.5 and value 1 gives -5, against -2
			// before the slider is touched.
			Assert.Equal(v == 0 ? -0.5f : -5f, Dragged(100), 3);
		}
	}

	[Fact]
	public void PanelsOpenOneAtATimeAndNotWhileDisabled()
	{
		ResumedGame();
		var click = Get<AudioSource>("SoundManager");
		for (int p = 0; p < panels.Length; p++)
		{
			// Clearing lastOneShot first means the click check proves that this press played the
			// sound.
			click.lastOneShot = null;
			Do("press UI " + opens[p]);
			for (int q = 0; q < panels.Length; q++) Assert.Equal(p == q, Active("UI/" + panels[q]));
			Assert.True(Active("background_disable"));
			Assert.Equal("click", click.lastOneShot.name);
			Assert.Equal(0f, Dragged(100));
		}
		Do("press UI closePanel");
		foreach (var panel in panels) Assert.False(Active("UI/" + panel));
		Assert.False(Active("background_disable"));
		Assert.Equal(-2f, Dragged(100), 3);
		// While panel_disable is in effect, every open command is pressed and none may show its
		// panel; panel_able restores opening.
		UIparent.getInstance().panel_disable();
		foreach (var open in opens) Do("press UI " + open);
		foreach (var panel in panels) Assert.False(Active("UI/" + panel));
		UIparent.getInstance().panel_able();
		Do("press UI OpenCargoPanel");
		Assert.True(Active("UI/panel_cargo"));
	}

	[Fact]
	public void TheTutorialPausesTheFirstGameAndKeepsPanelsShut()
	{
		Do("press Tutorial next");
		Run(3);
		Assert.Equal(0f, Time.timeScale);
		int depth = Earth.getInstance().getdepth();
		Assert.True(depth > 0);
		// Five more frames with an unchanged depth show that time is stopped, not merely slow.
		Run(5);
		Assert.Equal(depth, Earth.getInstance().getdepth());
		Assert.True(Active("tutorial1"));
		Do("press UI OpenCargoPanel");
		Assert.False(Active("UI/panel_cargo"));
		Assert.Equal(0f, Dragged(100));
		// Two more presses reach tutorial3, and a fourth ends the tutorial, restores time scale 1
		// and clears the first-run state.
		for (int i = 0; i < 2; i++) Do("press Tutorial next");
		Assert.True(Active("tutorial3") && !Active("tutorial1"));
		Do("press Tutorial next");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(FileManager.isFirst());
		Do("press UI OpenCargoPanel");
		Assert.True(Active("UI/panel_cargo"));
	}

	[Fact]
	public void SoundAndMineralSafeSwitchesShowTheirChecks()
	{
		ResumedGame();
		Do("press UI open_panel_adjust");
		Assert.True(Active("panel_adjust/sprite_check") && !Active("panel_adjust/sprite_check_mineralSafe"));
		Do("press panel_adjust soundOnOff");
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Active("panel_adjust/sprite_check"));
		Do("press panel_adjust soundOnOff");
		Assert.Equal(1f, AudioListener.volume);
		Do("press panel_adjust mineralSafe");
		Assert.True(Active("panel_adjust/sprite_check_mineralSafe"));
	}

	[Fact]
	public void HelpPagesOpenAloneAndUnlockByDepth()
	{
		ResumedGame();
		Do("press UI open_panel_help");
		// Reflection finds every public field whose name starts with "panel_", so all help
		// subpages are checked hidden without listing them.
		foreach (var f in typeof(Panel_help).GetFields())
			if (f.Name.StartsWith("panel_")) Assert.False(((GameObject)f.GetValue(Get<Panel_help>("panel_help"))).activeSelf);
		Assert.True(Active("panel_help/lock500km") && !Active("panel_help/btns500km") && Active("panel_help/lock3000km"));
		Do("press panel_help openwisp");
		Do("press panel_help openChest");
		Assert.True(Active("panel_help/panel_chest") && !Active("panel_help/panel_wisp"));
		var pages = Host.Resolve("help_pages").transform;
		// Each move gets one frame to apply; three moves forward end at x -800 and three back
		// return to 0.
		foreach (var move in new[] { "moveNext", "moveNext", "moveNext" }) { Do("press help_pages " + move); Run(1); }
		Assert.Equal(-800f, pages.localPosition.x);
		foreach (var move in new[] { "moveBefore", "moveBefore", "moveBefore" }) { Do("press help_pages " + move); Run(1); }
		Assert.Equal(0f, pages.localPosition.x);
		// Six DebugEarth calls unlock the 500 km help buttons, and 25 more unlock the 3000 km
		// ones; each check follows reopening the help panel.
		for (int i = 0; i < 6; i++) Earth.getInstance().DebugEarth();
		Do("press UI open_panel_help");
		Assert.True(!Active("panel_help/lock500km") && Active("panel_help/btns500km") && Active("panel_help/lock3000km"));
		for (int i = 0; i < 25; i++) Earth.getInstance().DebugEarth();
		Do("press UI open_panel_help");
		Assert.True(!Active("panel_help/lock3000km") && Active("panel_help/btns3000km"));
	}
}
