using UnityEngine;
using System.Collections;

public class gameTest : MonoBehaviour
{

	private ulong[] startamount = new ulong[100];
	private int waitTime = 3000;
	private string rates = string.Empty;

	// Use this for initialization
	private void Start ()
	{
		StartCoroutine ("startTest");
	}
    
	// Update is called once per frame
	private void Update ()
	{
		if (Input.GetKeyDown (KeyCode.B)) {
			seespeed ();

		}
	}

	/// <summary>
	/// Takes a snapshot of minerals 1 to 26, waits waitTime seconds, then stores per-second rates
	/// in rates for seespeed.
	/// </summary>
	IEnumerator startTest ()
	{
		
		yield return new WaitForSeconds (5);
		for (int i = 1; i < (int)ENUM.MineralId.Last; i++) {
			startamount [i] = Cargo.getInstance ().getMineralAmount ((ENUM.MineralId)i);
			Debug.Log (startamount [i]);
		}


		yield return new WaitForSeconds (waitTime);
		Debug.Log ("초당 습등률");
		ulong gained = 0;
		for (int i = 1; i < (int)ENUM.MineralId.Last; i++) {
			// ulong subtraction; if an amount fell during the wait, the value wraps around to a
			// very large number.
			gained = Cargo.getInstance ().getMineralAmount ((ENUM.MineralId)i) - startamount [i];

			// Divides by waitTime seconds, e.g. 6000 gained over 3000 s gives 2 per second.
			double velo = (double)gained / (double)waitTime;
			rates += ((ENUM.MineralId)i).ToString () + " : " + velo + "\n";
		}

	}




	public void seespeed ()
	{
		AndroidManager.getInstance.toast (rates);
	}


}
