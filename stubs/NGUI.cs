// Stand-in for NGUI: the widgets hold their values (no drawing), UIGrid lays its children out,
// UIButton runs its EventDelegates, NGUITools.AddChild instantiates a prefab under a parent.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int height = 100;
	public int depth;
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200f;

	/// <summary>Lays the active children out in one column, cellHeight apart.</summary>
	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf)
				child.localPosition = new Vector3(0f, -cellHeight * i++, 0f);
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public bool isEnabled = true;

	/// <summary>What NGUI sends on a click: runs onClick while the button is enabled.</summary>
	public void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>
	/// This stub only zeroes the local position. NGUI's ResetPosition uses the content's bounds to
	/// move it back to the view's start.
	/// </summary>
	public void ResetPosition() { transform.localPosition = Vector3.zero; }
}

public class UIProgressBar : UIWidget
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] float mValue;
	/// <summary>Setting the value runs onChange, as a moved slider does.</summary>
	public float value { get { return mValue; } set { mValue = value; EventDelegate.Execute(onChange); } }
}

public class UISlider : UIProgressBar { }

public class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public Style style;
	public float duration = 1f;
	/// <summary>
	/// This stub's body is empty. NGUI's ResetToBeginning puts the tween's factor back at its start
	/// and samples it, so the target shows the from value again.
	/// </summary>
	public void ResetToBeginning() { }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;
}

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();
	public MonoBehaviour target;
	public string methodName;
	Callback callback;

	public EventDelegate(Callback call) { callback = call; }
	public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

	public void Execute()
	{
		if (callback != null) callback();
		else if (target != null) target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, null);
	}
	public static void Execute(List<EventDelegate> list)
	{
		foreach (var e in list.ToArray()) e.Execute();
	}
	internal EventDelegate CloneWith(MonoBehaviour newTarget)
	{
		return new EventDelegate(newTarget, methodName) { callback = callback };
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = Vector3.zero;
		// Unlike NGUI's AddChild, this stub leaves the child's layer and local rotation as the
		// prefab had them. NGUI's version also gives the child the parent's layer and an identity
		// local rotation.
		go.transform.localScale = Vector3.one;
		return go;
	}
	public static int AdjustDepth(GameObject go, int adjustment)
	{
		foreach (var w in go.GetComponentsInTree<UIWidget>()) w.depth += adjustment;
		return 1;
	}
	static IEnumerable<T> GetComponentsInTree<T>(this GameObject go) where T : Component
	{
		var own = go.GetComponent<T>();
		if (own != null) yield return own;
		foreach (Transform child in go.transform)
			foreach (var c in child.gameObject.GetComponentsInTree<T>()) yield return c;
	}
}
