using UnityEngine;

/// <summary>
/// Tags a miner prefab with its id and display name.
/// </summary>
public class NameTagMiner : MonoBehaviour {
	public ENUM.MinerId id;
	public string NameOfKorea;
}
