// Stand-in for UnityEngine.SceneManagement: scenes are built by the host's scene table (Host.Scenes).
// A load takes effect at the start of the next frame; Single destroys the scene objects that are not
// DontDestroyOnLoad; LoadSceneAsync's operation finishes once allowSceneActivation is true.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		string m_Name;

		internal Scene(string name) { m_Name = name; }

		public string name { get { return m_Name; } }
	}

	public static class SceneManager
	{
		internal static string s_ActiveName;
		static List<KeyValuePair<string, LoadSceneMode>> s_Pending = new List<KeyValuePair<string, LoadSceneMode>>();
		static List<AsyncOperation> s_PendingOps = new List<AsyncOperation>();

		public static Scene GetActiveScene() { return new Scene(s_ActiveName); }

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

		public static void LoadScene(string sceneName, LoadSceneMode mode) { s_Pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode)); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation();
			int frame = Time.frameCount;
			op.m_Load = () =>
			{
				if (op.m_Done || Time.frameCount <= frame || !op.allowSceneActivation)
					return false;
				LoadNow(sceneName, mode);
				op.m_Done = true;
				return true;
			};
			s_PendingOps.Add(op);
			return op;
		}

		internal static void RunPending()
		{
			foreach (AsyncOperation op in s_PendingOps.ToArray())
				if (op.m_Load())
					s_PendingOps.Remove(op);
			while (s_Pending.Count > 0)
			{
				KeyValuePair<string, LoadSceneMode> kv = s_Pending[0];
				s_Pending.RemoveAt(0);
				LoadNow(kv.Key, kv.Value);
			}
		}

		/// <summary>Loads a scene at once: unloads the current one (Single) and runs the scene table's builder.</summary>
		internal static void LoadNow(string sceneName, LoadSceneMode mode)
		{
			Action build;
			if (sceneName == null || !Host.Scenes.TryGetValue(sceneName, out build))
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject go in Engine.s_Objects.ToArray())
					if (!go.m_Destroyed && !go.m_Asset && !go.m_DontDestroy && go.m_Transform.m_Parent == null)
						Engine.DestroyNow(go);
			}
			string active = s_ActiveName;
			s_ActiveName = sceneName;
			Host.Log("scene: " + sceneName);
			Engine.Build(() =>
			{
				try
				{
					build();
				}
				catch (Exception e)
				{
					Host.LogException(e);
				}
				return 0;
			}, true);
			s_ActiveName = mode == LoadSceneMode.Single ? sceneName : active;
		}

		internal static void Reset()
		{
			s_ActiveName = null;
			s_Pending.Clear();
			s_PendingOps.Clear();
		}
	}
}
