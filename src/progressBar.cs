using UnityEngine;

public class progressBar : MonoBehaviour
{
	public GameObject bar;

	/// <summary>
	/// r from 0 (empty) to 1 (full) becomes the bar's x scale.
	/// </summary>
	public void setRatio(float r)
	{
		bar.transform.localScale = new Vector3(r, bar.transform.localScale.y, bar.transform.localScale.z);
	}

	public void setColor(Color c)
	{
		bar.GetComponent<SpriteRenderer>().color = c;
	}
}
