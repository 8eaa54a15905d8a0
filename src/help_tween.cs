/*
 * Slides the help pages 400 local units per step over half a second. page runs from 0 to 2, giving
 * three pages, and steps past either end are ignored.
 */
using UnityEngine;

public class help_tween : MonoBehaviour

{
	private int page;

	// Use this for initialization
	private void Start ()
	{
	}

	public void moveBefore ()
	{
		if (page == 0)
			return;
    	iTween.MoveTo (this.gameObject, iTween.Hash ("position", transform.localPosition + new Vector3 (400, 0, 0), "islocal", true, "time", 0.5f));
		page--;
	}

	public void moveNext ()
	{
        if (page == 2)
            return;
        iTween.MoveTo (this.gameObject, iTween.Hash ("position", transform.localPosition + new Vector3 (-400, 0, 0), "islocal", true, "time", 0.5f));
		page++;

	}
}
