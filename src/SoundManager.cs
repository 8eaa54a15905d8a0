/*
 * Plays one-shot clips picked by SOUND on this object's own AudioSource, and starts or stops a
 * separate background source; Awake keeps the latest instance for getInstance.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public enum SOUND { fail, money, craft, click }

	/// <summary>
	/// Indexed by SOUND.
	/// </summary>
	public AudioClip[] clips;
	public AudioSource background;

	static SoundManager instance;

	void Awake()
	{
		instance = this;
	}

	public void playSoundOnShop(SOUND s)
	{
		GetComponent<AudioSource>().PlayOneShot(clips[(int)s]);
	}

	public void backgroundOff()
	{
		background.Stop();
	}

	public void backgroundOn()
	{
		background.Play();
	}

	public static SoundManager getInstance()
	{
		return instance;
	}
}
