// The host side of the engine stand-in (no Unity counterpart): the scene table, object creation for scenes,
// running frames, resetting between tests, log output and typed input. Used by stubs/Player and the tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The scene table: for each scene name, a builder that creates the scene's root objects.</summary>
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		/// <summary>Where LogError, logged exceptions and scene loads go.</summary>
		public static Action<string> Log = DefaultLog;

		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;

		static Host() { UseInvariantCulture(); }

		/// <summary>Numbers parse and print the same on every machine ("1.5"), on this thread and new ones.</summary>
		public static void UseInvariantCulture()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		static void DefaultLog(string line)
		{
			if (line.StartsWith("error") || line.StartsWith("exception"))
				Console.Error.WriteLine(line);
			else
				Console.Out.WriteLine(line);
		}

		internal static void LogException(Exception e)
		{
			string where = "";
			if (e.StackTrace != null)
				foreach (string line in e.StackTrace.Split('\n'))
					if (!line.Contains("System.") && !line.Contains("UnityEngine."))
					{
						where = " " + line.Trim();
						break;
					}
			Log("exception: " + e.GetType().Name + ": " + e.Message + where);
		}

		#region Objects

		/// <summary>Creates an active object for a scene with the given components; placeholders fill their
		/// serialized references. Inside a scene builder, Awake/OnEnable run once the whole scene is built.</summary>
		public static GameObject CreateSceneObject(string name, Transform parent, params Type[] components)
		{
			return CreateSceneObject(name, parent, true, components);
		}

		public static GameObject CreateSceneObject(string name, Transform parent, bool active, params Type[] components)
		{
			return Engine.Build(() =>
			{
				GameObject go = new GameObject(name);
				go.m_ActiveSelf = active;
				if (parent != null)
					go.m_Transform.SetParent(parent, false);
				foreach (Type t in components)
					go.AddComponent(t);
				Placeholders.FillContainers(go);
				Engine.s_FillList.Add(go);
				return go;
			}, true);
		}

		/// <summary>Creates the scene object and answers its component T.</summary>
		public static T Create<T>(string name, Transform parent, params Type[] more) where T : Component
		{
			List<Type> types = new List<Type> { typeof(T) };
			types.AddRange(more);
			return CreateSceneObject(name, parent, true, types.ToArray()).GetComponent<T>();
		}

		/// <summary>Loads a scene at once (as the player does for its first scene).</summary>
		public static void LoadScene(string name) { SceneManager.LoadNow(name, LoadSceneMode.Single); }

		#endregion

		#region Frames

		public static void Frame() { Engine.Frame(); }

		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++)
				Engine.Frame();
		}

		/// <summary>Runs frames until that much unscaled time has passed.</summary>
		public static void RunSeconds(float seconds)
		{
			Run(Frames(seconds));
		}

		/// <summary>The frames that run in that much unscaled time (at least one).</summary>
		public static int Frames(float seconds)
		{
			return Math.Max(1, (int)Math.Ceiling(seconds / Time.STEP - 0.001));
		}

		/// <summary>Holds the key down for that many frames (one: a press).</summary>
		public static void PressKey(KeyCode key, int frames = 1) { Input.Press(key, frames); }

		/// <summary>As the player does when it closes: OnApplicationQuit to every live behaviour.</summary>
		public static void ApplicationQuit()
		{
			foreach (MonoBehaviour mb in Engine.s_Behaviours.ToArray())
				if (!mb.m_Destroyed)
					Messages.Call(mb, "OnApplicationQuit");
		}

		#endregion

		/// <summary>The device settings PROGRAM_SERVER and PROGRAM_COUNTRY (null: unset).</summary>
		public static void Device(string server, string country)
		{
			Application.s_Server = server;
			Application.s_Country = country;
		}

		/// <summary>Back to a fresh player: no objects, scenes, coroutines, time or input; PlayerPrefs in dataFolder;
		/// the device settings unset.</summary>
		public static void Reset(string dataFolder)
		{
			foreach (GameObject go in Engine.s_Objects.ToArray())
				if (!go.m_Destroyed && go.m_Transform.m_Parent == null)
					Engine.DestroyNow(go);
			Engine.Clear();
			Coroutine.Clear();
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			SceneManager.Reset();
			Social.Reset();
			Resources.Clear();
			Application.SetDataFolder(dataFolder);
			Device(null, null);
			PlayerPrefs.Reload();
			QuitRequested = false;
			UseInvariantCulture();
		}
	}
}
