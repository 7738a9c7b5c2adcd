// The start: plays the Unity player's part. Builds the boot scene (an object with the game's InitScene) or the
// scene named by args[0], runs frames, and reads typed commands from standard input:
// key NAME [SECONDS], click NAME, press NAME SECONDS [X Y], type NAME TEXT, wait SECONDS, screen, quit; a line
// starting with # is a comment. A touch (click, press, type) reaches only what NGUI's raycast would hit: not a
// disabled or faded-out widget. Scene loads and Debug.LogError lines are printed by Host.Log.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Program
{
	const string BOOT_SCENE = "Init";
	const float SECONDS_AFTER_COMMAND = 1f;

	public static int Main(string[] args)
	{
		Host.UseInvariantCulture();
		SceneTable.Fill();
		Host.Scenes[BOOT_SCENE] = () => Host.CreateSceneObject("InitScene", null, typeof(InitScene));

		string first = args.Length > 0 ? args[0] : BOOT_SCENE;
		if (!Host.Scenes.ContainsKey(first))
		{
			Console.Error.WriteLine("unknown scene: " + first);
			return 2;
		}
		Host.LoadScene(first);
		Host.RunSeconds(SECONDS_AFTER_COMMAND);

		// Typed at a terminal, the game keeps running at its frame rate between commands; read from a file or
		// a pipe, frames run only after each command, so a script's run repeats.
		BlockingCollection<string> lines = new BlockingCollection<string>();
		TextReader input = new StreamReader(Console.OpenStandardInput());
		new Thread(() => { string l; while ((l = input.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); })
			{ IsBackground = true }.Start();
		while (!Host.QuitRequested && !lines.IsCompleted)
		{
			string line;
			if (lines.TryTake(out line, Console.IsInputRedirected ? Timeout.Infinite : (int)(Time.STEP * 1000)))
			{
				if (!Command(line.Trim()))
					break;
			}
			else if (!lines.IsCompleted)
				Host.Frame();
		}
		Host.ApplicationQuit();
		return 0;
	}

	/// <summary>Runs one typed command; false to stop.</summary>
	public static bool Command(string line)
	{
		if (line.Length == 0 || line[0] == '#')
			return true;
		string[] parts = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = parts.Length > 1 ? parts[1].Trim() : "";
		switch (parts[0])
		{
			case "quit":
				return false;
			case "key":
				// key NAME SECONDS holds the key down that long; key NAME presses it for one frame.
				string[] keyArgs = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				KeyCode key;
				float held = 0f;
				if (keyArgs.Length == 0 || keyArgs.Length > 2 || !Enum.TryParse(keyArgs[0], true, out key)
					|| keyArgs.Length == 2 && !TryParseSeconds(keyArgs[1], out held))
				{
					Console.WriteLine("key needs a key name and optional seconds: " + arg);
					return true;
				}
				Host.PressKey(key, Host.Frames(held));
				if (held > 0f)
					Host.RunSeconds(held);
				break;
			case "click":
				GameObject clicked = Touched(arg);
				if (clicked == null)
					return true;
				UICamera.Notify(clicked, "OnClick", null);
				break;
			case "press":
				if (!Press(arg))
					return true;
				break;
			case "type":
				// type NAME TEXT: the field takes a touch (a tap selects it), then the text is typed into it.
				string[] typeArgs = arg.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
				GameObject field = typeArgs.Length > 0 ? Touched(typeArgs[0]) : null;
				if (field == null)
					return true;
				UIInput input = field.GetComponent<UIInput>();
				if (input == null)
				{
					Console.WriteLine("not a text field: " + typeArgs[0]);
					return true;
				}
				input.value = typeArgs.Length > 1 ? typeArgs[1] : "";
				break;
			case "wait":
				float seconds;
				if (!TryParseSeconds(arg, out seconds))
				{
					Console.WriteLine("wait needs seconds: " + arg);
					return true;
				}
				Host.RunSeconds(seconds);
				return !Host.QuitRequested;
			case "screen":
				PrintScreen();
				return true;
			default:
				Console.WriteLine("unknown command: " + parts[0]
					+ " (key NAME [SECONDS], click NAME, press NAME SECONDS [X Y], type NAME TEXT, wait SECONDS, screen, quit)");
				return true;
		}
		Host.RunSeconds(SECONDS_AFTER_COMMAND);
		return !Host.QuitRequested;
	}

	static List<GameObject> ActiveObjects()
	{
		List<GameObject> list = new List<GameObject>();
		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
			list.Add((GameObject)o);
		return list;
	}

	static bool TryParseSeconds(string text, out float seconds)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0f;
	}

	/// <summary>
	/// The newest active object of that name (or the N-th, for NAME#N; PARENT/NAME for one under that parent) if a
	/// touch reaches it; else says why and answers null.
	/// </summary>
	static GameObject Touched(string name)
	{
		GameObject target = null;
		string shown = name;
		// NAME#N picks the N-th active object of that name, oldest first (such as one of the stage buttons).
		int nth = 0, hash = name.LastIndexOf('#'), count = 0;
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
			name = name.Substring(0, hash);
		foreach (GameObject go in ActiveObjects())
			if (Named(go.transform, name.Split('/')))
			{
				target = go;
				if (++count == nth)
					break;
			}
		if (target == null)
			Console.WriteLine("no active object: " + shown);
		else if (!UICamera.IsHit(target))
		{
			Console.WriteLine("a touch does not reach " + shown + " (disabled or faded out)");
			return null;
		}
		return target;
	}

	static bool Named(Transform t, string[] path)
	{
		for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
			if (t == null || t.name != path[i])
				return false;
		return true;
	}

	/// <summary>
	/// press NAME SECONDS [X Y]: a thumb held down on the object, X and Y (world units) off its centre, for that
	/// long; then it lets go, and NGUI sends OnClick as for any release that did not drag.
	/// </summary>
	static bool Press(string arg)
	{
		string[] a = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds, x = 0f, y = 0f;
		int numbers = a.Length >= 4 && float.TryParse(a[a.Length - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse(a[a.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out y) ? 3 : 1;
		if (a.Length <= numbers || !TryParseSeconds(a[a.Length - numbers], out seconds))
		{
			Console.WriteLine("press needs a name, seconds and an optional offset X Y: " + arg);
			return false;
		}
		GameObject target = Touched(string.Join(" ", a, 0, a.Length - numbers));
		if (target == null)
			return false;
		UICamera.lastWorldPosition = target.transform.position + new Vector3(x, y, 0f);
		UICamera.Notify(target, "OnPress", true);
		Host.RunSeconds(seconds);
		UICamera.Notify(target, "OnPress", false);
		UICamera.Notify(target, "OnClick", null);
		return true;
	}

	/// <summary>
	/// Prints each active panel and popup with its active widgets' names and values, then the active widgets outside
	/// any panel or popup under their top object: the nearest that carries a component of the game (such as each of
	/// the garrison's building slots), else the root.
	/// </summary>
	static void PrintScreen()
	{
		StringBuilder sb = new StringBuilder();
		int count = 0;
		foreach (GameObject go in ActiveObjects())
			foreach (Component c in go.GetComponents<Component>())
			{
				bool popup = c is PopupBase;
				if (!popup && !(c is PanelBase))
					continue;
				sb.Append(popup ? "popup " : "panel ").Append(go.name).Append(" (").Append(c.GetType().Name).Append(")\n");
				Widgets(go.transform, sb, false);
				count++;
				break;
			}
		foreach (GameObject go in ActiveObjects())
		{
			Component top = GameComponent(go);
			if (top == null && go.transform.parent != null || NGUITools.FindInParents<WindowBase>(go) != null)
				continue;
			StringBuilder outside = new StringBuilder();
			WidgetLines(go, outside);
			Widgets(go.transform, outside, true);
			if (outside.Length == 0)
				continue;
			sb.Append("object ").Append(go.name).Append(top != null ? " (" + top.GetType().Name + ")" : "").Append('\n').Append(outside);
			count++;
		}
		if (count == 0)
			sb.Append("(no widget shown)\n");
		Console.Write(sb.ToString());
	}

	/// <summary>The object's first component of the game's own code, or null.</summary>
	static Component GameComponent(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
			if (c.GetType().Assembly == typeof(WindowBase).Assembly)
				return c;
		return null;
	}

	static readonly (Type widget, string property)[] WIDGETS =
	{
		(typeof(UILabel), "text"), (typeof(UIButton), "isEnabled"), (typeof(UIToggle), "value"),
		(typeof(UIInput), "value"), (typeof(UIProgressBar), "value"), (typeof(UIWidget), "enabled"),
	};

	/// <summary>Lists the active widgets under parent; outside stops at panels, popups and other top objects.</summary>
	static void Widgets(Transform parent, StringBuilder sb, bool outside)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (!child.gameObject.activeInHierarchy || outside && GameComponent(child.gameObject) != null)
				continue;
			WidgetLines(child.gameObject, sb);
			Widgets(child, sb, outside);
		}
	}

	/// <summary>
	/// One line for each widget on the object; a plain UIWidget or UITexture that takes taps (such as a slot's Add
	/// button, a more-games picture) shows whether it is enabled.
	/// </summary>
	static void WidgetLines(GameObject go, StringBuilder sb)
	{
		foreach (Component c in go.GetComponents<Component>())
			foreach ((Type widget, string property) in WIDGETS)
			{
				if (widget == typeof(UIWidget) ? c.GetType() != widget && !(c is UITexture) || go.GetComponent<UIEventListener>() == null : !widget.IsInstanceOfType(c))
					continue;
				object v = widget.GetProperty(property).GetValue(c);
				sb.Append("  ").Append(go.name).Append(' ').Append(widget.Name).Append(": ")
					.Append(v is string s ? "\"" + s.Replace("\n", "\\n") + "\"" : Convert.ToString(v, CultureInfo.InvariantCulture)).Append('\n');
			}
	}
}
