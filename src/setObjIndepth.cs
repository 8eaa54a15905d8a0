/*
 * In Awake, sets y to -DEPTHUNIT × depth and keeps x and z, so depth 3 puts the object three depth
 * units down.
 */
using UnityEngine;

public class setObjIndepth : MonoBehaviour

{
	public int depth;

	private void Awake ()
	{
		transform.position = new Vector3 (transform.position.x, -ENUM.Unit.DEPTHUNIT * this.depth, transform.position.z);

	}

}
