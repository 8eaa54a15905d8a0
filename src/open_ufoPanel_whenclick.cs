/*
 * A click opens the UFO panel through UIparent, which ignores it while panels are disabled.
 */
using UnityEngine;

public class open_ufoPanel_whenclick : MonoBehaviour

{


	void OnMouseUpAsButton ()
	{
		UIparent.getInstance ().open_panel_ufo ();

	}
}
