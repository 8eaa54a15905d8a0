/*
 * On a first run, disables the UI panels and scrolling and waits until Earth's depth leaves 0.
 * After a further 1.6 seconds it freezes time and shows the tutorial pages one at a time as next
 * is called. On later runs Start destroys the pages and this object. After the last page, next
 * restores time scale, scrolling and panels, destroys everything and saves.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {
	public GameObject[] tutorials;
	private bool isStart;
	int page;

	// Use this for initialization
	void Start () 
	{
		if (!FileManager.isFirst()) {
			for ( int i = 0; i < tutorials.Length; i++) 
				Destroy(tutorials[i]);
			Destroy(this.gameObject);
		}
		else {
			UIparent.getInstance().panel_disable();
			Scrolling.getInstance().scrollingDisable();
			StartCoroutine("TutoStartPolling");
		}
	
	}
	
	IEnumerator TutoStartPolling() {
		while (Earth.getInstance().getdepth() == 0) {
			Scrolling.getInstance().scrollingDisable();
			yield return null;
		}
		Scrolling.getInstance().scrollingDisable();
		// The wait happens before time is frozen; a scaled wait would never finish at timeScale 0.
		yield return new WaitForSeconds(1.6f);
		Scrolling.getInstance().scrollingDisable();
		isStart = true;
		Time.timeScale = 0;
		tutoVisible(page++);
	}

	void tutoVisible(int n) {
		for (int i = 0; i < tutorials.Length; i++) 
			tutorials[i].SetActive(false);
		// Only page n stays visible; an index past the array end would throw.
		tutorials[n].SetActive(true);
	}

	public void next() {
		Scrolling.getInstance().scrollingDisable();
		// Clicks that arrive before the first page is shown are ignored.
		if (!isStart)
			return;
		// next shows tutorials[page] and then increments page. Once page reaches the page count,
		// the next call restores time and UI and saves.
		if (page == tutorials.Length) {
			Time.timeScale = 1;
			Scrolling.getInstance().scrollingAble();
			UIparent.getInstance().panel_able();
			for (int i = 0; i < tutorials.Length; i++) 
				Destroy(tutorials[i]);
			Destroy(this.gameObject);
			FileManager.getInstance().save();
			return;
		}
		tutoVisible(page++);

	}

}
