/*
 * Sets Drill's sword production to 2 while Timer reports sun and to 0 otherwise, and toggles the
 * effect to match. The check runs once in Start and again on every Timer day change. OnDestroy
 * resets the bonus and unregisters the listener.
 */
using UnityEngine;

public class Sword_bright : MonoBehaviour {
	private const float productEffect = 2f;
    public GameObject effect;
	
	void Start() {
        effect.SetActive(false);
		Timer.getInstance().AddDayChangeListener(daychangeListener);
		
		if (Timer.getInstance ().getSun()) {
			Drill.getInstance().setProductSward(productEffect);
			effect.SetActive(true);
		}
		else 
		{
			Drill.getInstance().setProductSward(0f);
		}
	}

	public void daychangeListener() {
		if (Timer.getInstance ().getSun()) {
   			effect.SetActive(true);
			Drill.getInstance().setProductSward(productEffect);
		}
		else 	 {
			effect.SetActive(false);
			Drill.getInstance().setProductSward(0f);
		}
	}

	void OnDestroy() {
        effect.SetActive(false);
 		Drill.getInstance().setProductSward(0f);
		Timer.getInstance().removeDayChangeListener(daychangeListener);
	}
}
