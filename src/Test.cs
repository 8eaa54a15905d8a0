using UnityEngine;

public class Test : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Writes 4 into the caller's variable through the ref parameter.
	/// </summary>
	private void s (ref int s) {
		s= 4;
	}
}
