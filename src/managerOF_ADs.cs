/*
 * Wraps Unity Ads for other scripts through the Singleton base. Start launches a connection check
 * that repeats itself, plus the ads initialisation. isReadyToPlayAds combines ad readiness,
 * initialisation and the last check result. showAD plays an ad with the caller's result callback.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.Advertisements;


public class managerOF_ADs : Singleton<managerOF_ADs>

{

	[SerializeField]
	private	string	androidGameId;
	[SerializeField]
	private	bool	enableTestMode;
	[SerializeField]
	private	string	connectionCheckUrl = "http://google.com";

	public	string	zoneId = "sss";

	/// <summary>
	/// False until the first check completes, so ads are never reported ready before then.
	/// </summary>
	private	bool	isInternetConnected;

	private int RewordAmount = 0;
    

	/// <summary>
	/// Sends a request to connectionCheckUrl and then starts itself again, so the connection is checked
	/// over and over.
	/// </summary>
	private IEnumerator checkInternetConnection ()
	{
		// Each run restarts itself right after the response arrives, with no delay between
		// requests.
		WWW www = new WWW (connectionCheckUrl);
		yield return www;
		if (www.error != null) {
			isInternetConnected = false;

		} else {
			isInternetConnected = true;
		}
		www.Dispose ();
		StartCoroutine ("checkInternetConnection");
	}

	private void Start ()
	{
		StartCoroutine ("checkInternetConnection");
		StartCoroutine ("initAds");
	}

	// Use this for initialization
	public IEnumerator initAds ()
	{
		// Initialize is called only in the last branch; the other branches just log.
		string gameId = androidGameId;

		if (string.IsNullOrEmpty (gameId)) {
			Debug.LogError ("Failed to initialize Unity Ads. Game ID is null or empty.");
		} else if (!Advertisement.isSupported) {
			Debug.LogWarning ("Unable to initialize Unity Ads. Platform not supported.");
		} else if (Advertisement.isInitialized) {
			Debug.Log ("Unity Ads is already initialized.");
		} else {
			Debug.Log (string.Format ("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId, enableTestMode ? "enabled" : "disabled"));
			Advertisement.Initialize (gameId, enableTestMode);
		}
        
		yield return null;
        
	}

	private void Update ()
	{
	


	}

    




	public bool isReadyToPlayAds ()
	{

		if (Advertisement.IsReady () && Advertisement.isInitialized && isInternetConnected) {
			return true;
		}

		return false;
	}

	public	void	showAD (Action<ShowResult> eventresult)
	{
		// When not ready, initialisation is retried and eventresult is never called.
		if (!isReadyToPlayAds ()) {
			StartCoroutine ("initAds");
			return;
		}

		ShowOptions options = new ShowOptions ();
		options.resultCallback = eventresult;

		Advertisement.Show (zoneId, options);


	}

}
