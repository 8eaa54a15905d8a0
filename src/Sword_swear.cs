/*
 * On each Earth dig event, starts a 10-second boost if the sword's GameObject is active and no
 * boost is running. The boost sets Drill's sword production to 100 and shows the effect, then
 * clears both. isactive prevents overlapping boosts. OnDisable and OnDestroy reset the boost, and
 * OnDestroy also unregisters from Earth.
 */
using UnityEngine;
using System.Collections;

public class Sword_swear : MonoBehaviour {
	private const float productEffect = 100f;
	private const float time = 10f;
	public GameObject effect;
	private bool isactive;

	void Start() {
		isactive = false;
		Earth.getInstance().AddDigListener(digListener);
        effect.SetActive(false);
	}

	public void digListener(int depth) {
		if (!this.gameObject.activeSelf) return;
		if (!isactive)
			StartCoroutine ("powerup");			
	}

	IEnumerator powerup() {
		isactive = true;
		effect.SetActive(true);
		Drill.getInstance().setProductSward(productEffect);
		// WaitForSeconds uses scaled time, so a changed Time.timeScale shortens or lengthens the
		// boost.
		yield return new WaitForSeconds(time);
		Drill.getInstance().setProductSward(0f);
		effect.SetActive(false);
		isactive = false;
	}

	// Hiding the sword halts powerup, so the boost ends here and the next dig starts it again.
	void OnDisable() {
		effect.SetActive(false);
		isactive = false;
		Drill.getInstance().setProductSward(0f);
	}

	void OnDestroy() {
        effect.SetActive(false);
		isactive = false;
		Drill.getInstance().setProductSward(0f);
		Earth.getInstance().removeDigListener(digListener);
	}
}
