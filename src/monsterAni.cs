/*
 * A click starts the talk and stops the ping-pong motion. talkend restarts the motion over -100 to
 * 100 at velocity 6 without rotation, and destroys the object three seconds later.
 */
using UnityEngine;

public class monsterAni : MonoBehaviour

{
	void OnMouseUpAsButton ()
	{
		GetComponent<TalkEvent_Start> ().TalStart ();
		GetComponent<MoveLinearPingpong> ().enabled = false;

	}

	public void talkend ()
	{
		GetComponent<MoveLinearPingpong> ().enabled = true;
		GetComponent<MoveLinearPingpong> ().xl = -100;
		GetComponent<MoveLinearPingpong> ().xr = 100;
		GetComponent<MoveLinearPingpong> ().velocity = 6;
		GetComponent<MoveLinearPingpong> ().isRotani = false;
		

		Destroy (gameObject, 3.0f);

	}
}
