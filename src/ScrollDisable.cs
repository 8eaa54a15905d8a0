/*
 * Pauses Scrolling between mouse-down and mouse-up on this object.
 */
using UnityEngine;

public class ScrollDisable : MonoBehaviour {
	public Scrolling scroll;
	void OnMouseDown(){
		scroll.scrollingDisable();
	}

	void OnMouseUp(){
		scroll.scrollingAble();
	}
}
