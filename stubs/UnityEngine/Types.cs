// Stand-in for the Unity engine (UnityEngine): values, clock, input, saves, logging, application,
// web requests and the plain components (renderers, particles, animator, audio, camera, text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		/// <summary>
		/// Channels are compared exactly, so colours that differ by a rounding error are unequal
		/// here. Unity's Color == goes through Vector4 equality, which allows a tiny tolerance.
		/// </summary>
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object o) { return o is Color c && c == this; }
		public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
	}

	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeScale = 1f;
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
	}

	public enum KeyCode { None = 0, B = 98 }

	/// <summary>Fed by the host: keys pressed this frame, and the mouse for drags.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static bool held, pressed;
		public static Vector3 mousePosition;
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		/// <summary>
		/// Only button 0 is ever reported. Unity also answers for the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }

		public static void PressKey(KeyCode key) { down.Add(key); }
		public static void SetMouse(bool isDown, Vector3 position)
		{
			pressed = isDown && !held;
			held = isDown;
			mousePosition = position;
		}
		internal static void EndFrame() { down.Clear(); pressed = false; }
	}

	/// <summary>Kept in a JSON file whose path the host sets, so a later start reads what an earlier one saved.</summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}
		static Store store = new Store();
		static string file;

		public static string path
		{
			get { return file; }
			set { file = value; store = value != null && File.Exists(value) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(value)) : new Store(); }
		}
		public static void SetInt(string key, int value) { DeleteKey(key); store.ints[key] = value; }
		public static void SetFloat(string key, float value) { DeleteKey(key); store.floats[key] = value; }
		public static void SetString(string key, string value) { DeleteKey(key); store.strings[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return store.ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return store.floats.TryGetValue(key, out var v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return store.strings.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void DeleteKey(string key) { store.ints.Remove(key); store.floats.Remove(key); store.strings.Remove(key); }
		/// <summary>
		/// Without a path nothing is written, and values last only as long as the process. Unity
		/// always persists PlayerPrefs to its platform store.
		/// </summary>
		public static void Save() { if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(store)); }
	}

	public static class Debug
	{
		public static bool quiet;
		public static void Log(object message) { if (!quiet) Console.WriteLine("[log] " + message); }
		public static void LogWarning(object message) { if (!quiet) Console.WriteLine("[warning] " + message); }
		public static void LogError(object message) { Console.WriteLine("[error] " + message); }
	}

	public static class Application
	{
		/// <summary>Ends the game: OnApplicationQuit, prefs written, and the host stops.</summary>
		public static void Quit() { Engine.Quit(); }
		/// <summary>Hands the scene name to the host, which builds that scene after the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
	}

	/// <summary>A real HTTP GET; done when the answer (or the failure) has come.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly Task<string> request;
		public WWW(string url) { request = client.GetStringAsync(url); }
		public void Dispose() { } // the request holds nothing native to release
		public bool isDone { get { return request.IsCompleted; } }
		public string error { get { return !request.IsCompleted ? null : request.IsFaulted || request.IsCanceled ? (request.Exception?.GetBaseException().Message ?? "canceled") : null; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}
	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class ParticleSystem : Component
	{
		public float startSize = 1f;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public AnimationEvent(float time, string functionName) { this.time = time; this.functionName = functionName; }
	}

	/// <summary>While enabled, plays the timed method events of the clip the scene gives it.</summary>
	public class Animator : Behaviour
	{
		public AnimationEvent[] clipEvents = new AnimationEvent[0];
		public float playTime;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		internal void Tick(float dt)
		{
			float from = playTime;
			playTime += dt;
			foreach (var e in clipEvents)
			{
				if (!enabled || destroyed) return;
				if (e.time > from && e.time <= playTime) SendMessage(e.functionName);
			}
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public AudioClip lastOneShot;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// Only records the clip for the tests to read. Unity plays it over the source's current
		/// sound.
		/// </summary>
		public void PlayOneShot(AudioClip oneShot) { lastOneShot = oneShot; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour { }

	public class TextMesh : Component
	{
		public string text;
	}
}
