using UnityEngine;

/// <summary>
/// Empty behaviour. It holds no state and does nothing per frame.
/// </summary>
public class Frame_Miner_vibra : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
