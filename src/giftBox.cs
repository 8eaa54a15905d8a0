/*
 * Reward box that becomes ready a fixed interval after the last finished ad. Start loads the time
 * of the last claim from PlayerPrefs. Update fills the progress bar and lights the box once it is
 * ready. boxClick shows the reward amount only if an ad can play, and showAds plays the ad. A
 * Finished result pays the depth-based reward and restarts the timer.
 */
using UnityEngine;
using System.Globalization;
using System;
using UnityEngine.Advertisements;

public class giftBox : MonoBehaviour

{
	public GameObject panel_reward;
	public UILabel label_reward;
	public GameObject light;
	/// <summary>
	/// Seconds between gifts; 480 is eight minutes.
	/// </summary>
	private const float GIFTINTERVAL = 480;
	DateTime date_lastClicked;
	public UIProgressBar prog;
  
    // Use this for initialization
	private void Start ()
	{
		string format = "yyyyMMddHHmmss";
		string strlastclicked = PlayerPrefs.GetString ("LastAdsTime", "null");

		// On first run a fixed past time is stored, so the box is ready at once.
		if (strlastclicked.Equals ("null")) {
			date_lastClicked = new DateTime (2016, 2, 2);
			PlayerPrefs.SetString ("LastAdsTime", date_lastClicked.ToString (format));
			
		} else {
			date_lastClicked = DateTime.ParseExact (strlastclicked, format, CultureInfo.InvariantCulture);
		}

	}
    


    // Update is called once per frame
	private void Update ()
	{
		// The bar is capped at 1. At exactly 1.0 the else branch runs and the light stays off,
		// matching the strict > 1 checks in boxClick and showAds.
		if (getGiftEnable () > 1) {
			prog.value = 1; 
			light.SetActive (true);
		
		} else {
			prog.value = getGiftEnable ();
			light.SetActive (false);
		}
			
	}

	/// <summary>
	/// Returns the fraction of the interval elapsed, not clamped: 240 seconds after the last claim
	/// gives 0.5, and anything above 1 means ready.
	/// </summary>
	private float getGiftEnable ()
	{
		TimeSpan timeNeedToGitf = DateTime.Now.Subtract (date_lastClicked);
		return (float)timeNeedToGitf.TotalSeconds / GIFTINTERVAL;
	}

    public	void boxClick ()
	{
        
		
		if (getGiftEnable () > 1.0f) {
			// The reward panel opens only when an ad can actually play.
			if (Singleton<managerOF_ADs>.Instance.isReadyToPlayAds () == false) {
				 
				Singleton<Panel_Toast>.Instance.ShowMsg ("please check internet connection and wait a second");

				return;

			}
			panel_reward.SetActive (true);
			label_reward.text = getReword () + string.Empty;
		
		} else {
			return;
		}
       
	}

	public void close_reward ()
	{
		panel_reward.SetActive (false);
	}

	public void showAds ()
	{
		if (getGiftEnable () > 1.0f) {
			panel_reward.SetActive (false);
			// The result arrives in HandleShowResult. If managerOF_ADs is not ready, it only
			// retries initialisation and never invokes the callback.
			Singleton<managerOF_ADs>.Instance.showAD (HandleShowResult);
		} else {
			return;
		}
	}

	public void HandleShowResult (ShowResult result)
	{
		switch (result) {
		// Only a finished ad pays and resets the timer, using the reward recomputed from the
		// current depth. Skipped or failed ads leave the box ready.
		case ShowResult.Finished:
		
			Cargo.getInstance ().moneyIncrease ((UInt64)getReword ());
			string format = "yyyyMMddHHmmss";
			date_lastClicked = DateTime.Now;
			PlayerPrefs.SetString ("LastAdsTime", date_lastClicked.ToString (format));
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
	}

	/// <summary>
	/// Tiers by current depth, and the first match wins: depth 22 fails &lt; 5, &lt; 10 and &lt;
	/// 20, then matches &lt; 25 and returns 40000.
	/// </summary>
	private int getReword ()
	{
		if (Earth.getInstance ().getdepth () < 5)
			return 1000;

		if (Earth.getInstance ().getdepth () < 10)
			return 6000;


		if (Earth.getInstance ().getdepth () < 20)
			return 25000;

		if (Earth.getInstance ().getdepth () < 25)
			return 40000;

		if (Earth.getInstance ().getdepth () < 30)
			return 100000;

		if (Earth.getInstance ().getdepth () < 35)
			return 200000;

		if (Earth.getInstance ().getdepth () < 40)
			return 1000000;

		if (Earth.getInstance ().getdepth () < 45)
			return 3000000;

		if (Earth.getInstance ().getdepth () < 60)
			return 10000000;

		if (Earth.getInstance ().getdepth () < 70)
			return 100000000;

		if (Earth.getInstance ().getdepth () < 80)
			return 1000000000;

		if (Earth.getInstance ().getdepth () < 100)
			return 2000000000;

		if (Earth.getInstance ().getdepth () >= 100)
			return 2100000000;
		
		return 0;
	}
}
