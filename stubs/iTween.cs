// Stand-in for iTween: MoveAdd and MoveTo move the object over the given time, frame by frame
// (scaled time), as a component on the moved object that removes itself when done.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 start, end, added;
	bool isAdd, isLocal;
	float duration, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveAdd(GameObject target, Vector3 amount, float time)
	{
		var t = target.AddComponent<iTween>();
		t.isAdd = true; t.added = amount; t.duration = time;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var t = target.AddComponent<iTween>();
		t.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		t.start = t.isLocal ? target.transform.localPosition : target.transform.position;
		t.end = (Vector3)args["position"];
		t.duration = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
	}

	void Update()
	{
		float step = Mathf.Min(Time.deltaTime, duration - elapsed);
		elapsed += step;
		if (isAdd) transform.Translate(added * (duration > 0 ? step / duration : 1f));
		else
		{
			Vector3 p = Vector3.Lerp(start, end, duration > 0 ? elapsed / duration : 1f);
			if (isLocal) transform.localPosition = p; else transform.position = p;
		}
		if (elapsed >= duration) Destroy(this);
	}
}
