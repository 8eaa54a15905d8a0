using UnityEngine;
using System.Collections;

public class Panel_Toast : Singleton<Panel_Toast>
{
	private const float SHOWTIME = 3f;

	public UILabel label;

	/// <summary>
	/// A new message restarts the time it stays shown.
	/// </summary>
	public void ShowMsg(string msg)
	{
		label.text = msg;
		label.gameObject.SetActive(true);
		StopCoroutine("hide");
		StartCoroutine("hide");
	}

	IEnumerator hide()
	{
		// Counts real time, so the message also goes away while the game is paused (timeScale 0)
		// or sped up by the time machine.
		float t = 0f;
		while (t < SHOWTIME) {
			t += Time.unscaledDeltaTime;
			yield return null;
		}
		label.gameObject.SetActive(false);
	}
}
