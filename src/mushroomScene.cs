/*
 * Resets the static time scale, which persists across scene loads, and hands game loading to
 * FileManager.
 */
using UnityEngine;

public class mushroomScene : MonoBehaviour

{
    


	// Use this for initialization

	void Awake ()
	{
		Time.timeScale = 1;
	}

	public void loadgame ()
	{
		FileManager.getInstance ().loadGameSceneOnMushroom ();
	}
}
