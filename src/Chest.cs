/*
 * Clicking the chest hands it to ChestManager, which pays its reward.
 */
using UnityEngine;

public class Chest : MonoBehaviour
{
	public bool isGold;
	public int depth;

	void OnMouseUpAsButton()
	{
		ChestManager.getInstance().open(this);
	}
}
