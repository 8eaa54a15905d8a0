using UnityEngine;

/// <summary>
/// Shows the talks line by line in a talk box. Scrolling and clicks stay blocked until the last
/// line is passed.
/// </summary>
public class TalkEvent_Start : MonoBehaviour {
	public string[] talks;
	private GameObject talkBax_instance;
	private int i = 1;
	private int p = 1;
	public EventDelegate endingNotify;
	public void TalStart () {
		Scrolling.getInstance ().setpositionIgnoreX (this.transform.position.y + 7.7f);
		Scrolling.getInstance ().clickDisabled_collider.SetActive (true);
		Scrolling.getInstance ().scrollingDisable();
		talkBax_instance = UIparent.getInstance().getinstance_Talkbox();
		// talks must hold at least one line. talks[0] is shown here, and next continues from index
		// 1.
		talkBax_instance.GetComponent<UILabel> ().text = talks [0];

		EventDelegate evnet = new EventDelegate (next);
		talkBax_instance.GetComponent<UIButton> ().onClick.Add (evnet);
	}
	
	public void TalkEnd() {
		Scrolling.getInstance().clickDisabled_collider.SetActive(false);
		Scrolling.getInstance().scrollingAble();
		endingNotify.Execute ();
		Destroy (talkBax_instance.gameObject);
	}

	public void next() {
		// With 3 lines, clicks show talks[1] and talks[2], and the third click ends the talk.
		if (p == talks.Length) {
			TalkEnd();
			return;
		}
		talkBax_instance.GetComponent<UILabel>().text = talks[p++];
	}
}
