/*
 * Clicking the underground UFO enables its Animator and AudioSource. TalkStart pauses the Animator
 * and starts this object's TalkEvent_Start dialogue, and TalkEnd resumes it. AnimationFinish swaps
 * to the sky UFO through UFOShop and re-enables scrolling.
 */
using UnityEngine;

public class UFO_UnderGround : MonoBehaviour {

	void OnMouseUpAsButton() {
	GetComponent<Animator>().enabled = true;
	GetComponent<AudioSource>().enabled = true;
	}
	
	public void AnimationFinish () {
		UFOShop.getInstance().UFOVisible();
		Scrolling.getInstance().scrollingAble();
	}
	
	public void TalkStart() {
		GetComponent<Animator>().enabled = false;
		GetComponent<TalkEvent_Start>().TalStart();
	}
	public void TalkEnd() {
		GetComponent<Animator>().enabled = true;
	}

}
