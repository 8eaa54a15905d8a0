/*
 * When clicked, the object rises 50 units over two seconds and is destroyed as the move ends.
 */
using UnityEngine;

public class dragonbal : MonoBehaviour

{
	void OnMouseUpAsButton ()
	{
		Destroy(gameObject, 2.0f);
		iTween.MoveAdd(gameObject, new Vector3(0, 50, 0),2.0f );

	}


}
