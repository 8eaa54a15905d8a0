/*
 * Settings handlers. The slider sets scroll sensitivity, sound toggles the global listener volume
 * between 0 and 1, and mineral safe toggles the flag on UIparent. Each toggle also shows or hides
 * its checkmark.
 */
using UnityEngine;

public class panel_adjust : MonoBehaviour

{
	public UISlider slider_sensevalue;
	public GameObject sprite_check_mineralSafe;
	public GameObject sprite_check;
	public AudioListener listener;
	/// <summary>
	/// Starts true, so the first toggle mutes.
	/// </summary>
	private bool isSound = true;


	public void adjustScrollSensitive ()
	{
		Scrolling.getInstance ().adjustSensitive (slider_sensevalue.value);
    }

	public void soundOnOff ()
	{
		if (isSound) {
			AudioListener.volume = 0;
			isSound = false;
			sprite_check.SetActive (false);


		} else {

			AudioListener.volume = 1;
			isSound = true;
			sprite_check.SetActive (true);

		}
	}

	public void mineralSafe ()
	{
		if (UIparent.getInstance ().isMineralSafe) {
			UIparent.getInstance ().isMineralSafe = false;
			sprite_check_mineralSafe.SetActive (false);
		} else {
			UIparent.getInstance ().isMineralSafe = true;
			sprite_check_mineralSafe.SetActive (true);
		}
	}



		
}
