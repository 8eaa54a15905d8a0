/*
 * Gives Drill a sword production bonus of 50, and shows the effect, while Earth's depth is between
 * 5000 and 7000 inclusive. The depth is checked once in Start and again on every Earth dig event.
 * OnDestroy resets the bonus to 0 and unregisters the listener.
 */
using UnityEngine;

public class Sward_earth : MonoBehaviour {
	private const float productEffect = 50f;
	public GameObject effect;
	void Start() {
		effect.SetActive(false);
		Earth.getInstance().AddDigListener(digListener);
		if (Earth.getInstance ().getdepth () >= 5000 && Earth.getInstance ().getdepth () <= 7000) {
			Drill.getInstance().setProductSward(productEffect);
			effect.SetActive(true);
		}				
		else 
		{
			Drill.getInstance().setProductSward(0f);
		}
	
	}

	public void digListener(int depth) {
		// Reads the current depth from Earth instead of the depth argument. Example: depth 7000
		// turns the bonus on, and 7001 turns it off.
		if (Earth.getInstance ().getdepth () >= 5000 && Earth.getInstance ().getdepth () <= 7000) {
			effect.SetActive(true);
			Drill.getInstance().setProductSward(productEffect);
		}				
		else 
		{
			effect.SetActive(false);
			Drill.getInstance().setProductSward(0f);
		}
	}

	void OnDestroy() {
        effect.SetActive(false);
		Drill.getInstance().setProductSward(0f);
		Earth.getInstance().removeDigListener(digListener);
	}
}
