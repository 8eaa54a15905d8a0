// The example host does the engine's part: it builds the scene, steps frames at a fixed step of
// game time and hands typed commands to the scripts.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Runs one game session for the console: the constructor prepares the engine and builds the game
/// scene, and Execute turns each typed line into input plus frame steps. Every printed line is kept
/// in output and also written to the console.
/// </summary>
public class Host
{
	/// <summary>
	/// Game time per frame, so Run(1) steps 1 / 0.05 = 20 frames.
	/// </summary>
	public const float STEP = 0.05f;
	/// <summary>
	/// Static, so every Host in the process shares one answering listener and its URL, and the
	/// listener is opened only once.
	/// </summary>
	static TcpListener web;
	static string answerUrl;
	public readonly StringBuilder output = new StringBuilder();

	public Host(string prefsPath, string checkUrl = null)
	{
		StartWebAnswer();
		// Must come after StartWebAnswer, which sets answerUrl, and before the scene build, which
		// hands the URL to managerOF_ADs. A given checkUrl replaces the local one.
		SceneBuilder.connectionCheckUrl = checkUrl ?? answerUrl;
		PlayerPrefs.path = prefsPath;
		// Cleared so that a quit from an earlier session does not end this session's Run loop or
		// the command loop at once.
		Engine.quitRequested = false;
		Engine.sceneLoader = name => { SceneBuilder.Build(name); Print("scene " + name + " loaded"); };
		SceneBuilder.Build("game");
		Engine.Step(STEP);
	}

	/// <summary>Answers the game's connection check on this machine, as the outside address would.</summary>
	static void StartWebAnswer()
	{
		if (web != null) return;
		// Port 0 lets the system choose a free port; the chosen port is read back from
		// LocalEndpoint to build answerUrl.
		web = new TcpListener(IPAddress.Loopback, 0);
		web.Start();
		answerUrl = "http://127.0.0.1:" + ((IPEndPoint)web.LocalEndpoint).Port + "/";
		new System.Threading.Thread(() =>
		{
			// Runs on a background thread, so it does not keep the process alive. Connections are
			// served one at a time: it waits for at least one request byte, ignores the request,
			// writes a fixed 200 reply whose two-byte body matches Content-Length, and closes.
			while (true)
				using (var client = web.AcceptTcpClient())
				{
					var stream = client.GetStream();
					stream.ReadAtLeast(new byte[4096], 1, false);
					byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
					stream.Write(answer, 0, answer.Length);
				}
		}) { IsBackground = true }.Start();
	}

	void Print(string line) { output.AppendLine(line); Console.WriteLine(line); }

	public void Run(float seconds)
	{
		// The frame count is rounded, and the quit flag is checked before each step. Run(0.12)
		// gives 2.4, rounded to 2 steps, or fewer if a quit comes first.
		for (int i = 0; i < Math.Round(seconds / STEP) && !Engine.quitRequested; i++) Engine.Step(STEP);
	}

	/// <summary>An object by name or path ("panel_cargo/Panel_CargoCraft"); a number picks a child by index.</summary>
	public static GameObject Resolve(string path)
	{
		// The first segment is matched against all objects, preferring active ones and then the
		// shallowest. Each later segment walks down by child name, or by index when it is numeric.
		// An index at or past childCount, or any missing step, ends in the exception below.
		string[] parts = path.Split('/');
		var all = Engine.Objects();
		GameObject go = all.Where(o => o.name == parts[0]).OrderBy(o => o.activeInHierarchy ? 0 : 1).ThenBy(Depth).FirstOrDefault();
		for (int i = 1; i < parts.Length && go != null; i++)
		{
			Transform child = int.TryParse(parts[i], out int n) ? (n < go.transform.childCount ? go.transform.GetChild(n) : null) : go.transform.Find(parts[i]);
			go = child == null ? null : child.gameObject;
		}
		if (go == null) throw new ArgumentException("no object " + path);
		return go;
	}

	static int Depth(GameObject go) { return go.transform.parent == null ? 0 : 1 + Depth(go.transform.parent.gameObject); }

	public void Execute(string line)
	{
		// Runs of spaces give no empty words, and a blank line does nothing. A missing argument
		// throws when it is read, and Program prints the error.
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "run": Run(float.Parse(w[1])); break;
			// Commands that act on the scene step one frame afterwards, so scripts respond before
			// the next command. Drag steps its own three frames, and load steps two.
			case "tap": Tap(Resolve(w[1])); Engine.Step(STEP); break;
			case "press": Press(Resolve(w[1]), w.Length > 2 ? w[2] : null, w.Length > 3 ? w[3] : null); Engine.Step(STEP); break;
			case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); Engine.Step(STEP); break;
			case "drag": Drag(float.Parse(w[1]), w.Length > 2 ? Resolve(w[2]) : null); break;
			case "slide": Resolve(w[1]).GetComponent<UISlider>().value = float.Parse(w[2]); Engine.Step(STEP); break;
			case "load": Application.LoadLevel(w[1]); Engine.Step(STEP); Engine.Step(STEP); break;
			case "show": Show(Resolve(w[1]), ""); break;
			case "status": Status(); break;
			case "quit": Application.Quit(); break;
			// Any unknown word, including help, prints this list.
			default: Print("commands: run N | tap OBJ | press OBJ [METHOD [ARG]] | key B | drag DY [OBJ] | slide OBJ V | load SCENE | show OBJ | status | quit"); break;
		}
	}

	void Tap(GameObject go)
	{
		// Nothing behind a talk's blocker or an open panel's background is hit.
		if (Scrolling.getInstance().clickDisabled_collider.activeSelf || UIparent.getInstance().background_disable.activeSelf)
		{
			Print("blocked");
			return;
		}
		Engine.Tap(go);
	}

	void Press(GameObject go, string method, string arg)
	{
		if (method == null)
		{
			// A hidden button cannot be pressed.
			if (go.activeInHierarchy) go.GetComponent<UIButton>().OnClick(); else Print("hidden");
			return;
		}
		// With a method name, the first component that has a public instance method of that name
		// is called. The call gets arg converted to the method's first parameter type (Enum.Parse
		// for enums), or no arguments at all. Invoke wraps exceptions thrown inside, which is why
		// Program prints the inner message.
		foreach (var c in go.GetComponents())
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
			if (m == null) continue;
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { ps[0].ParameterType.IsEnum ? Enum.Parse(ps[0].ParameterType, arg) : Convert.ChangeType(arg, ps[0].ParameterType) };
			m.Invoke(c, args);
			return;
		}
		throw new ArgumentException(go.name + " has no method " + method);
	}

	/// <summary>A finger that starts on OBJ (when given) presses it for the whole drag.</summary>
	void Drag(float dy, GameObject on)
	{
		// The mouse goes down at the origin, moves to (0, dy) and is released there, one frame
		// each: drag 3 passes positions 0, 3 and 3.
		if (on != null) on.SendMessage("OnMouseDown");
		Input.SetMouse(true, Vector3.zero); Engine.Step(STEP);
		Input.SetMouse(true, new Vector3(0, dy, 0)); Engine.Step(STEP);
		Input.SetMouse(false, new Vector3(0, dy, 0)); Engine.Step(STEP);
		if (on != null) on.SendMessage("OnMouseUp");
	}

	void Show(GameObject go, string indent)
	{
		var label = go.GetComponent<UILabel>();
		var mesh = go.GetComponent<TextMesh>();
		string text = label != null ? label.text : mesh != null ? mesh.text : null;
		Print(indent + go.name + (text != null ? ": " + text : "") + (go.activeInHierarchy ? "" : " (hidden)"));
		// Only children that are active themselves are listed, so a hidden subtree is skipped. The
		// object asked for is still printed, marked, when hidden.
		foreach (Transform child in go.transform)
			if (child.gameObject.activeSelf) Show(child.gameObject, indent + "  ");
	}

	void Status()
	{
		Print("depth " + Earth.getInstance().getdepth() + " km, money " + Cargo.getInstance().getCurmoney()
			+ ", hold " + Cargo.getInstance().getCurCapacity() + "/" + Cargo.getInstance().getMaxCapacity()
			+ ", power " + Drill.getInstance().getCurPower() + ", time scale " + Time.timeScale
			+ ", camera y " + Scrolling.getInstance().transform.position.y);
	}
}
