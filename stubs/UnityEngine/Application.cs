// Stand-in for UnityEngine.Time, Application, Screen, Input, KeyCode, Handheld and their enums.
// Time is a fixed step per frame (no wall clock); input keys come from the host. The device settings PROGRAM_SERVER
// (a URL on this machine: the network is reachable and WWW sends other hosts there) and PROGRAM_COUNTRY (the network
// country) are unset by default: no network, no country.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public const float STEP = 1f / 30f;

		static float s_TimeScale = 1f;

		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }

		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}

		internal static void Advance()
		{
			frameCount++;
			unscaledDeltaTime = STEP;
			deltaTime = STEP * s_TimeScale;
			time += deltaTime;
			realtimeSinceStartup += STEP;
		}

		internal static void Reset()
		{
			s_TimeScale = 1f;
			deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f;
			frameCount = 0;
		}
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	public enum SystemLanguage
	{
		Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8,
		Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17,
		Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26,
		Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34,
		Swedish = 35, Thai = 36, Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41,
		Unknown = 42, Hungarian = 18
	}

	public static class Application
	{
		static string s_DataFolder;
		internal static string s_Server = Environment.GetEnvironmentVariable("PROGRAM_SERVER");
		internal static string s_Country = Environment.GetEnvironmentVariable("PROGRAM_COUNTRY");

		/// <summary>
		/// Always Android here; Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// These are fixed values here; Unity reads them from the build settings.
		/// </summary>
		public static string identifier { get { return "com.program.game"; } }
		public static string version { get { return "1.0.0"; } }
		/// <summary>
		/// Always English here; Unity gives the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability
		{
			get { return string.IsNullOrEmpty(s_Server) ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// The folder of the running assembly here; in Unity this is the game's data folder inside
		/// the build.
		/// </summary>
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

		/// <summary>The folder named by PROGRAM_DATA, else ./save (created on first use).</summary>
		public static string persistentDataPath
		{
			get
			{
				if (s_DataFolder == null)
				{
					string env = Environment.GetEnvironmentVariable("PROGRAM_DATA");
					s_DataFolder = Path.GetFullPath(string.IsNullOrEmpty(env) ? "save" : env);
				}
				Directory.CreateDirectory(s_DataFolder);
				return s_DataFolder;
			}
		}

		internal static void SetDataFolder(string folder) { s_DataFolder = folder == null ? null : Path.GetFullPath(folder); }

		/// <summary>
		/// Only logs the URL; Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Host.Log("open url: " + url); }

		public static void Quit() { Host.QuitRequested = true; }

		/// <summary>
		/// Does nothing; Unity writes the screenshot to filename.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize) { }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class Handheld
	{
		/// <summary>
		/// Does nothing; Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		Mouse0 = 323, Mouse1, Mouse2,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9
	}

	public static class Input
	{
		static Dictionary<KeyCode, int> s_Pending = new Dictionary<KeyCode, int>();
		static HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_Last = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return s_Down.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key) && !s_Last.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_Last.Contains(key) && !s_Down.Contains(key); }
		/// <summary>
		/// Always 0 for any name here; Unity returns the axis's current value and rejects a name
		/// that is not set up.
		/// </summary>
		public static float GetAxis(string axisName) { return 0f; }

		/// <summary>The host presses a key: it is down (and held) for the next frames, up in the one after.</summary>
		internal static void Press(KeyCode key, int frames) { lock (s_Pending) s_Pending[key] = frames; }

		internal static void NextFrame()
		{
			s_Last = s_Down;
			s_Down = new HashSet<KeyCode>();
			lock (s_Pending)
				foreach (KeyCode key in new List<KeyCode>(s_Pending.Keys))
				{
					s_Down.Add(key);
					if (--s_Pending[key] <= 0)
						s_Pending.Remove(key);
				}
		}

		internal static void Reset()
		{
			s_Pending.Clear();
			s_Down.Clear();
			s_Last.Clear();
		}
	}
}
