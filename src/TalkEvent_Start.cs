/*
 * Runs a click-through dialogue in a shared talk box. TalStart scrolls to 7.7 units above this
 * object, locks scrolling and outside clicks, shows talks[0] and hooks next to the box's click.
 * Each click shows the following line; when line reaches talks.Length, TalkEnd unlocks input,
 * fires endingNotify and destroys the box.
 */
using UnityEngine;

public class TalkEvent_Start : MonoBehaviour {
	public string[] talks;
	private GameObject talkBox_instance;
	private int i = 1;
	private int line = 1;
	public EventDelegate endingNotify;
	public void TalStart () {
		Scrolling.getInstance ().setpositionIgnoreX (this.transform.position.y + 7.7f);
		Scrolling.getInstance ().clickDisabled_collider.SetActive (true);
		Scrolling.getInstance ().scrollingDisable();
		talkBox_instance = UIparent.getInstance().getinstance_Talkbox();
		talkBox_instance.GetComponent<UILabel> ().text = talks [0];

		EventDelegate nextEvent = new EventDelegate (next);
		talkBox_instance.GetComponent<UIButton> ().onClick.Add (nextEvent);
	}
	
	public void TalkEnd() {
		Scrolling.getInstance().clickDisabled_collider.SetActive(false);
		Scrolling.getInstance().scrollingAble();
		endingNotify.Execute ();
		Destroy (talkBox_instance.gameObject);
	}

	public void next() {
		// line starts at 1 because talks[0] is shown by TalStart. Example: with 3 talks, clicks
		// show talks[1] and talks[2], and the third click ends the dialogue.
		if (line == talks.Length) {
			TalkEnd();
			return;
		}
		talkBox_instance.GetComponent<UILabel>().text = talks[line++];
	}
}
