/*
 * Plays the assigned clip once through this object's AudioSource, if present.
 */
using UnityEngine;

public class playSound : MonoBehaviour {

	public AudioClip sound;
	
	
	public void play () {
		// Without an AudioSource, the call does nothing.
		if (GetComponent<AudioSource> () != null){
			GetComponent<AudioSource>().PlayOneShot (sound);
		}
	}
}
