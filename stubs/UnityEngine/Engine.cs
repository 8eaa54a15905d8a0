// Stand-in for the Unity engine's player loop: Awake/OnEnable/Start/Update/OnDestroy, coroutines,
// Instantiate, Destroy, scene loading and the frame clock. The host (example/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> live = new List<Component>();
		static readonly HashSet<Component> awoken = new HashSet<Component>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<float, Object>> destroyQueue = new List<KeyValuePair<float, Object>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool loading;

		/// <summary>Called with the scene name that Application.LoadLevel asks for.</summary>
		public static Action<string> sceneLoader;
		public static string pendingScene;
		public static bool quitRequested;
		public static int frame;

		// ---- scenes ----
		/// <summary>Clears the scene; objects made until EndScene wake together, as a loaded scene does.</summary>
		public static void BeginScene()
		{
			foreach (var go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			objects.Clear(); live.Clear(); awoken.Clear(); started.Clear(); coroutines.Clear(); destroyQueue.Clear();
			loading = true;
		}
		public static void EndScene()
		{
			loading = false;
			foreach (var c in live.ToArray()) if (!c.destroyed && !c.gameObject.isPrefab && c.gameObject.activeInHierarchy) Wake(c);
		}
		/// <summary>Marks an object tree as a prefab asset: it never wakes and Find does not see it.</summary>
		public static GameObject MarkPrefab(GameObject go)
		{
			go.isPrefab = true;
			foreach (Transform t in go.transform) MarkPrefab(t.gameObject);
			return go;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void ComponentAdded(Component c)
		{
			live.Add(c);
			if (!loading && !c.gameObject.isPrefab && c.gameObject.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			if (!awoken.Contains(c))
			{
				awoken.Add(c);
				Call(c, "Awake", null);
			}
			if (c is Behaviour b && b.enabled && !c.destroyed) Call(c, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			if (loading || go.isPrefab) return;
			bool now = go.activeInHierarchy;
			if (was == now) return;
			foreach (var c in Tree(go).ToArray())
			{
				if (c.destroyed) continue;
				if (now) Wake(c);
				else
				{
					if (c is Behaviour b && b.enabled && awoken.Contains(c)) Call(c, "OnDisable", null);
					if (c is MonoBehaviour m) StopCoroutines(m, null);
				}
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (loading || b.gameObject.isPrefab || !b.gameObject.activeInHierarchy) return;
			if (!awoken.Contains(b)) return;
			Call(b, b.enabled ? "OnEnable" : "OnDisable", null);
		}

		static IEnumerable<Component> Tree(GameObject go)
		{
			foreach (var c in go.components.ToArray()) yield return c;
			foreach (Transform t in go.transform)
				foreach (var c in Tree(t.gameObject)) yield return c;
		}

		// ---- the frame ----
		public static void Step(float dt)
		{
			frame++;
			// What was destroyed since the last frame is gone before the new objects start.
			DestroyDue();
			Time.Advance(dt);
			for (bool any = true; any;)
			{
				any = false;
				foreach (var c in live.ToArray())
					if (c is MonoBehaviour && Runs(c) && !started.Contains(c))
					{
						started.Add(c); any = true;
						Call(c, "Start", null);
					}
			}
			// Unlike Unity, no FixedUpdate or LateUpdate message is ever sent. A step calls only
			// Start, Update, coroutine resumes and Animator ticks.
			foreach (var c in live.ToArray())
				if (c is MonoBehaviour && Runs(c) && started.Contains(c)) Call(c, "Update", null);
			foreach (var co in coroutines.ToArray()) if (!co.done && Ready(co)) Resume(co);
			foreach (var c in live.ToArray())
				if (c is Animator a && Runs(a)) a.Tick(Time.deltaTime);
			coroutines.RemoveAll(co => co.done);
			DestroyDue();
			Input.EndFrame();
			if (pendingScene != null)
			{
				string s = pendingScene; pendingScene = null;
				sceneLoader?.Invoke(s);
			}
		}

		static void DestroyDue()
		{
			foreach (var d in destroyQueue.ToArray())
				if (d.Key <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.Value); }
		}

		static bool Runs(Component c)
		{
			return !c.destroyed && !c.gameObject.isPrefab && awoken.Contains(c) && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy;
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var co = new Coroutine { owner = owner, methodName = name, lastFrame = frame };
			co.stack.Push(routine);
			coroutines.Add(co);
			Resume(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (var co in coroutines)
				if (co.owner == (object)owner && (name == null || co.methodName == name)) co.done = true;
		}

		static bool Ready(Coroutine co)
		{
			if (co.owner.destroyed) { co.done = true; return false; }
			if (co.lastFrame >= frame) return false;
			switch (co.waitFor)
			{
				case WaitForSeconds _: return Time.time >= co.resumeAt - 0.001f;
				case WWW w: return w.isDone;
				case Coroutine inner: return inner.done;
				default: return true;
			}
		}

		static void Resume(Coroutine co)
		{
			co.lastFrame = frame;
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				if (!top.MoveNext()) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.waitFor = y;
				if (y is WaitForSeconds ws) co.resumeAt = Time.time + ws.seconds;
				return;
			}
			co.done = true;
		}

		// ---- objects ----
		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			destroyQueue.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			// A Transform passed here on its own is skipped without any message. Unity instead
			// logs an error that a Transform cannot be destroyed.
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (var c in go.components.ToArray()) DestroyComponent(c, active);
				go.transform.SetParent(null, true);
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c, c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c.destroyed) return;
			if (awoken.Contains(c))
			{
				if (active && c is Behaviour b && b.enabled) Call(c, "OnDisable", null);
				Call(c, "OnDestroy", null);
			}
			if (c is MonoBehaviour m) StopCoroutines(m, null);
			c.destroyed = true;
			live.Remove(c); awoken.Remove(c); started.Remove(c);
		}

		internal static Object FindObjectOfType(Type type)
		{
			foreach (var c in live)
				if (type.IsInstanceOfType(c) && !c.destroyed && !c.gameObject.isPrefab && c.gameObject.activeInHierarchy) return c;
			return null;
		}

		/// <summary>Finds an active object by name, or by a path of names such as "UI/panel_cargo".</summary>
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/');
			foreach (var go in objects)
			{
				if (go.isPrefab || go.destroyed || !go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i > 0 && t.parent != null && t.parent.gameObject.name == parts[i - 1]) { t = t.parent; i--; }
				if (i == 0) return go;
			}
			return null;
		}

		/// <summary>Every live object, prefabs left out (the host looks objects up by name, inactive ones too).</summary>
		public static IEnumerable<GameObject> Objects() { return objects.Where(o => !o.isPrefab && !o.destroyed).ToArray(); }

		// ---- Instantiate: clones the tree and re-points every reference inside it at the clone ----
		internal static Object Instantiate(Object original)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<object, object>();
			bool wasLoading = loading;
			loading = true;
			GameObject clone = CloneTree(source, null, map);
			clone.name = source.name + "(Clone)";
			clone.transform.localPosition = source.transform.position;
			foreach (var pair in map.ToArray())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			loading = wasLoading;
			if (!loading && clone.activeInHierarchy)
				foreach (var c in Tree(clone).ToArray()) if (!c.destroyed) Wake(c);
			return original is Component ? (Object)map[original] : clone;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name);
			go.selfActive = source.selfActive;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			foreach (var c in source.components)
				if (!(c is Transform) && !c.destroyed) map[c] = go.AddComponent(c.GetType());
			foreach (Transform child in source.transform) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (value is Array a)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is List<EventDelegate> list) return list.Select(e => (EventDelegate)Remap(e, map)).ToList();
			if (value is EventDelegate e2) return e2.CloneWith((MonoBehaviour)Remap(e2.target, map));
			// Lists other than List<EventDelegate>, instances of serializable classes and
			// dictionaries reach the clone by reference, so the clone and the original share them.
			// Unity's Instantiate gives the clone its own copies of lists and serializable
			// classes, and leaves fields it cannot serialize, such as dictionaries, at their
			// defaults.
			return value;
		}

		// ---- messages ----
		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			if (methods.TryGetValue(key, out var m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			methods[key] = m;
			return m;
		}

		/// <summary>Calls a message method (Awake, Update, OnMouseUpAsButton...) if the component has it.</summary>
		public static void Call(Component c, string name, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return;
			// Unity logs an exception thrown in a message method and goes on with the frame. Here
			// it is rethrown, so Step stops at the first failing call. The return value is
			// dropped, so a Start returning IEnumerator never runs its body, whereas Unity runs
			// such a Start as a coroutine.
			try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { throw new Exception(c.GetType().Name + "." + name + ": " + e.InnerException.Message, e.InnerException); }
		}

		/// <summary>What a tap on a collider sends: OnMouseDown, OnMouseUp, OnMouseUpAsButton.</summary>
		public static void Tap(GameObject go)
		{
			foreach (var msg in new[] { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" })
				foreach (var c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled && !c.destroyed && go.activeInHierarchy) Call(c, msg, null);
		}

		internal static void Quit()
		{
			foreach (var c in live.ToArray()) if (c is MonoBehaviour && !c.destroyed) Call(c, "OnApplicationQuit", null);
			PlayerPrefs.Save();
			quitRequested = true;
		}
	}
}
