/*
 * Checks the gift box that pays money for a watched ad, the toast shown without a connection, and
 * the Viberanum packs of the shop menu. CheckConnection alternates short real-time sleeps with
 * game frames until the ad manager reports it is ready or the rounds run out. One fact points the
 * check URL at a closed local port to get the no-connection path. Another sets the store's pays
 * flag to show that packs are loaded only when the purchase is paid.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GiftTests : GameTest
{
	static bool Active(string path) { return Host.Resolve(path).activeSelf; }
	static ulong Money() { return Cargo.getInstance().getCurmoney(); }

	/// <summary>Plays frames while real time lets the connection check answer (at most rounds × 20 ms).</summary>
	void CheckConnection(int rounds = 250)
	{
		// With the default 250 rounds this waits at most 5 s of real time; the sleep gives the
		// real check time to answer, and the frames let the game poll it.
		for (int i = 0; i < rounds && !Singleton<managerOF_ADs>.Instance.isReadyToPlayAds(); i++)
		{
			Thread.Sleep(20);
			Run(0.05f);
		}
	}

	[Fact]
	public void AFinishedAdPaysTheRewardAndRestartsTheWait()
	{
		ResumedGame();
		CheckConnection();
		Assert.True(Active("giftBox/light"));
		// A skipped ad result pays nothing, so the money is still 0 when the reward panel opens.
		Get<giftBox>("giftBox").HandleShowResult(ShowResult.Skipped);
		Do("press giftBox boxClick");
		Assert.True(Active("giftBox/panel_reward"));
		Assert.Equal("1000", Get<UILabel>("giftBox/label_reward").text);
		Assert.Equal(0UL, Money());
		Do("press giftBox showAds");
		Assert.Equal(1000UL, Money());
		Assert.False(Active("giftBox/panel_reward"));
		Assert.False(Active("giftBox/light"));
		// After the paid reward the wait bar starts again near 0, and a second box press and show
		// during that wait pays nothing more.
		Assert.True(Get<UIProgressBar>("giftBox/prog").value < 0.01f);
		Do("press giftBox boxClick");
		Do("press giftBox showAds");
		Assert.False(Active("giftBox/panel_reward"));
		Assert.Equal(1000UL, Money());
	}

	[Fact]
	public void WithoutAConnectionTheBoxAsksToCheckIt()
	{
		// Port 0 makes the system choose a free loopback port; stopping the listener right after
		// leaves that port closed, so the check's request is refused.
		var closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		string url = SceneBuilder.connectionCheckUrl;
		SceneBuilder.connectionCheckUrl = "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port + "/";
		closed.Stop();
		// The original URL is restored in finally, so later tests load with it even if loading
		// here throws.
		try { ResumedGame(); }
		finally { SceneBuilder.connectionCheckUrl = url; }
		CheckConnection(25);
		Do("press giftBox boxClick");
		Assert.False(Active("giftBox/panel_reward"));
		Assert.Equal("please check internet connection and wait a second", Get<UILabel>("toast_label").text);
		Assert.True(Active("toast_label"));
		Do("press giftBox showAds");
		Assert.Equal(0UL, Money());
		// The toast is hidden again about 3 s after it was shown.
		Run(3.1f);
		Assert.False(Active("toast_label"));
	}

	[Fact]
	public void OnlyAPaidPurchaseLoadsViberanum()
	{
		ResumedGame();
		Do("press UI openMenu");
		Do("press panel_cachy vive1");
		Assert.Equal(0UL, Cargo.getInstance().getMineralAmount(ENUM.MineralId.Viberanum));
		AndroidJavaObject.storePays = true;
		Cargo.getInstance().equipCargo(ENUM.CargoId.BOX_LARGE);
		// Pack sizes of the vive1, vive2 and vive3 buttons, in that order; each press must add
		// exactly its pack.
		ulong[] packs = { 100, 500, 2000 };
		for (int i = 0; i < 3; i++)
		{
			ulong had = Cargo.getInstance().getMineralAmount(ENUM.MineralId.Viberanum);
			Do("press panel_cachy vive" + (i + 1));
			Assert.Equal(had + packs[i], Cargo.getInstance().getMineralAmount(ENUM.MineralId.Viberanum));
		}
	}
}
