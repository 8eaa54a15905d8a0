/*
 * Saves every 300 seconds and shows a toast, for as long as this component's coroutine keeps
 * running.
 */
using UnityEngine;
using System.Collections;

public class autosave : MonoBehaviour

{

	private FileManager file;

	// Use this for initialization
	private void Start ()
	{
		file = FileManager.getInstance ();
		StartCoroutine ("auto");
		

	}
	private IEnumerator auto ()
	{
		while (true) {
		
			yield return new WaitForSeconds (300);
			file.save ();
			AndroidManager.getInstance.toast ("auto save..");
		}
	}


}
