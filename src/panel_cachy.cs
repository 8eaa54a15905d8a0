using UnityEngine;

public class panel_cachy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each button hands its product id string to Buy.
	/// </summary>
	public void vive1(){
		AndroidManager.getInstance.Buy ("vive1");
	}

	public void vive2(){
		AndroidManager.getInstance.Buy ("vibe2");
	}

	public void vive3(){
		AndroidManager.getInstance.Buy ("vibe3");
	}
}
