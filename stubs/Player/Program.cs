// The start: plays the Unity player's part. Builds the boot scene (an object with the game's InitScene) or the
// scene named by args[0], runs frames, and reads typed commands from standard input:
// key NAME, click NAME, wait SECONDS, screen, quit; a line starting with # is a comment. Scene loads and
// Debug.LogError lines are printed by Host.Log.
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
	static bool Command(string line)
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
				KeyCode key;
				if (!Enum.TryParse(arg, true, out key))
				{
					Console.WriteLine("unknown key: " + arg);
					return true;
				}
				Host.PressKey(key);
				break;
			case "click":
				if (!Click(arg))
				{
					Console.WriteLine("no active object: " + arg);
					return true;
				}
				break;
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f)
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
				Console.WriteLine("unknown command: " + parts[0] + " (key NAME, click NAME, wait SECONDS, screen, quit)");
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

	/// <summary>Sends OnClick to the newest active object of that name (or the N-th, for NAME#N), through NGUI's UICamera.Notify.</summary>
	static bool Click(string name)
	{
		GameObject target = null;
		// NAME#N picks the N-th active object of that name, oldest first (such as one of the stage buttons).
		int nth = 0, hash = name.LastIndexOf('#'), count = 0;
		if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
			name = name.Substring(0, hash);
		foreach (GameObject go in ActiveObjects())
			if (go.name == name)
			{
				target = go;
				if (++count == nth)
					break;
			}
		if (target == null)
			return false;
		UICamera.Notify(target, "OnClick", null);
		return true;
	}

	/// <summary>Prints each active panel and popup with its active widgets' names and values.</summary>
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
				Widgets(go.transform, sb);
				count++;
				break;
			}
		if (count == 0)
			sb.Append("(no panel or popup)\n");
		Console.Write(sb.ToString());
	}

	static readonly (Type widget, string property)[] WIDGETS =
	{
		(typeof(UILabel), "text"), (typeof(UIButton), "isEnabled"), (typeof(UIToggle), "value"),
		(typeof(UIInput), "value"), (typeof(UIProgressBar), "value"),
	};

	static void Widgets(Transform parent, StringBuilder sb)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (!child.gameObject.activeInHierarchy)
				continue;
			foreach (Component c in child.GetComponents<Component>())
				foreach ((Type widget, string property) in WIDGETS)
				{
					if (!widget.IsInstanceOfType(c))
						continue;
					object v = widget.GetProperty(property).GetValue(c);
					sb.Append("  ").Append(child.name).Append(' ').Append(widget.Name).Append(": ")
						.Append(v is string s ? "\"" + s.Replace("\n", "\\n") + "\"" : Convert.ToString(v, CultureInfo.InvariantCulture)).Append('\n');
				}
			Widgets(child, sb);
		}
	}
}
