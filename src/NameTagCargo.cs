using UnityEngine;

/// <summary>
/// Tags a cargo prefab with its id and display name.
/// </summary>
public class NameTagCargo : MonoBehaviour {
	public ENUM.CargoId id;
	public string NameOfKorea;
}
