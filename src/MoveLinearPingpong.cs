using UnityEngine;

/// <summary>
/// Moves the object back and forth along x between xl and xr at velocity units a second.
/// </summary>
public class MoveLinearPingpong : MonoBehaviour
{
	public float xl, xr, velocity;
	/// <summary>
	/// Turns the object to face the way it goes, taking a positive x scale as facing right.
	/// </summary>
	public bool isRotani;

	int dir = 1;

	void Update()
	{
		float x = transform.position.x + dir * velocity * Time.deltaTime;
		if (x >= xr) {
			x = xr;
			dir = -1;
		} else if (x <= xl) {
			x = xl;
			dir = 1;
		}
		transform.position = new Vector3(x, transform.position.y, transform.position.z);

		if (isRotani && transform.localScale.x * dir < 0)
			transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
	}
}
