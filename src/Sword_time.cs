/*
 * On each Timer day change, starts a 15-second boost if the sword's GameObject is active and no
 * boost is running. The boost sets Drill's sword production to 10 and shows the effect, then
 * clears both. isactive blocks a second boost from starting while one is running. OnDestroy resets
 * the boost and unregisters from Timer.
 */
using UnityEngine;
using System.Collections;

public class Sword_time : MonoBehaviour {
	private const float productEffect = 10f;
	private const float time = 15f;
	public GameObject effect;
	private bool isactive;
	
	void Start () {
		isactive = false;
        effect.SetActive(false);
		Timer.getInstance().AddDayChangeListener(changeListener);
	}

	public void changeListener() {
        if (!this.gameObject.activeSelf) return;
        if (!isactive) StartCoroutine("powerup");
	}

	IEnumerator powerup() {
		isactive = true;
        effect.SetActive(true);
		Drill.getInstance().setProductSward(productEffect);
		// WaitForSeconds uses scaled time, so the 15 seconds follow Time.timeScale.
		yield return new WaitForSeconds(time);
		Drill.getInstance().setProductSward(0f);
        effect.SetActive(false);
		isactive = false;
	}

	// Hiding the sword halts powerup, so the boost ends here and the next day change starts it
	// again.
	void OnDisable() {
        effect.SetActive(false);
		isactive = false;
		Drill.getInstance().setProductSward(0f);
	}

	void OnDestroy() {
        effect.SetActive(false);
		isactive = false;
		Drill.getInstance().setProductSward(0f);
		Timer.getInstance().removeDayChangeListener(changeListener);
	}
}
