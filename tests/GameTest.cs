// Base of the tests: each test starts from a fresh player (no objects, empty saved data in its own folder,
// the game's statics as at start) with the player's scene table, and can load scenes, run frames, tap and answer
// the message boxes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string DataFolder;
	protected readonly List<string> Log = new List<string>();

	protected GameTest()
	{
		DataFolder = Path.Combine(AppContext.BaseDirectory, "test-data", GetType().Name + "-" + Guid.NewGuid().ToString("N"));
		Host.Reset(DataFolder);
		ResetStatics();
		UnityEngine.Random.InitState(0);
		Host.Log = line => Log.Add(line);
		SceneTable.Fill();
	}

	public virtual void Dispose()
	{
		Host.Reset(DataFolder);
		if (Directory.Exists(DataFolder))
			Directory.Delete(DataFolder, true);
	}

	static List<(FieldInfo field, object value)> s_Start;

	/// <summary>Sets every static field of the game (and of the service stand-ins) back to its value at start: the
	/// first test takes a copy of them on empty saved data, and each test starts from a fresh copy of that.</summary>
	static void ResetStatics()
	{
		if (s_Start == null)
		{
			s_Start = new List<(FieldInfo, object)>();
			IEnumerable<Type> stubs = typeof(GoogleMobileAds.Api.MobileAds).Assembly.GetTypes().Where(x => x.Name == "EncryptedPlayerPrefs"
				|| x.Namespace != null && (x.Namespace.StartsWith("Google") || x.Namespace.StartsWith("UnityEngine.Purchasing")));
			var types = new HashSet<Type>();
			foreach (Type t in typeof(GameManager).Assembly.GetTypes().Concat(stubs))
				for (Type b = t; b != null && (b == t || b.Assembly != typeof(MonoBehaviour).Assembly); b = b.BaseType)
					if (!b.ContainsGenericParameters)
						types.Add(b);
			foreach (Type t in types)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral)
						s_Start.Add((f, Copy(f.GetValue(null), new Dictionary<object, object>(ReferenceEqualityComparer.Instance))));
			return;
		}
		foreach ((FieldInfo f, object value) in s_Start)
		{
			object fresh = Copy(value, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
			object live = f.GetValue(null);
			if (!f.IsInitOnly)
				f.SetValue(null, fresh);
			else if (live != null && !live.GetType().IsValueType && live.GetType() == fresh?.GetType())
				foreach (FieldInfo i in InstanceFields(live.GetType()))
					i.SetValue(live, i.GetValue(fresh));
		}
	}

	static IEnumerable<FieldInfo> InstanceFields(Type t)
	{
		for (; t != null; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				yield return f;
	}

	static object Copy(object o, Dictionary<object, object> seen)
	{
		if (o == null || o is string || o is Type || o is Delegate || o is UnityEngine.Object || o is Pointer || o.GetType().IsPrimitive || o.GetType().IsEnum)
			return o;
		if (seen.TryGetValue(o, out object done))
			return done;
		Type t = o.GetType();
		if (t.IsArray)
		{
			Array a = (Array)o, b = (Array)a.Clone();
			seen[o] = b;
			if (!t.GetElementType().IsPrimitive && a.Rank == 1)
				for (int i = 0; i < a.Length; i++)
					b.SetValue(Copy(a.GetValue(i), seen), i);
			return b;
		}
		if (t.Namespace != null && t.Namespace.StartsWith("System.Reflection") || t.FullName.StartsWith("System.Runtime"))
			return o;
		object c = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		seen[o] = c;
		foreach (FieldInfo f in InstanceFields(t))
			f.SetValue(c, Copy(f.GetValue(o), seen));
		return c;
	}

	/// <summary>Quits and starts the player again on the same saved data: no objects, the game's statics as at start.</summary>
	protected void Restart()
	{
		Host.Reset(DataFolder);
		ResetStatics();
	}

	/// <summary>Loads a scene as the game does, and lets it run its start.</summary>
	protected void Load(string scene, float seconds = 1f)
	{
		Host.LoadScene(scene);
		Host.RunSeconds(seconds);
	}

	protected static void Run(float seconds) { Host.RunSeconds(seconds); }

	/// <summary>Runs frames until the condition holds.</summary>
	protected static void RunUntil(Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); ++i)
		{
			System.Threading.Thread.Sleep(10);
			Run(0.1f);
		}
	}

	/// <summary>Loads the garrison and lets it run until PanelMain is up; the first-play tutorial page is open
	/// unless tutorialSeen.</summary>
	protected PanelMain Garrison(bool tutorialSeen = false)
	{
		if (tutorialSeen)
			PlayerPrefs.SetInt("GARRISON_TUTORIAL", 1);
		Load(GameManager.SCENE_GARRISON, 3f);
		PanelMain main = Find<PanelMain>();
		Assert.True(main != null && main.gameObject.activeInHierarchy, "PanelMain is not up");
		return main;
	}

	/// <summary>The active object of that name (as the player's `click` finds it).</summary>
	protected static GameObject Find(string name)
	{
		return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
			.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
	}

	protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	protected static T Popup<T>() where T : PopupBase { return PopupManager.GetInstance<T>(); }

	protected static bool IsActive<T>() where T : PopupBase { return PopupManager.IsActive<T>(); }

	/// <summary>Saves a building in the garrison's slot.</summary>
	protected static void Put(int slot, eBUILD_TYPE type, eBUILD_STATE state, int level = 1, int wave = 0)
	{
		GameManager.BUILD.SetType(slot, type);
		GameManager.BUILD.SetState(slot, state);
		GameManager.BUILD.SetLevel(slot, level);
		GameManager.BUILD.SetWave(slot, wave);
	}

	/// <summary>The garrison's building slot of that index.</summary>
	protected static UIBuildInfo Slot(int index)
	{
		return UnityEngine.Object.FindObjectsOfType<UIBuildInfo>().Single(s => s.mIndex == index);
	}

	/// <summary>A tap on the active object of that name, through UICamera.Notify as NGUI sends it.</summary>
	protected static void Click(string name, float seconds = 0.5f)
	{
		GameObject go = Find(name);
		Assert.True(go != null, "no active object named " + name);
		Click(go.transform, seconds);
	}

	protected static void Click(Component c, float seconds = 0.5f)
	{
		Assert.True(c.gameObject.activeInHierarchy, c.name + " is not shown");
		UICamera.Notify(c.gameObject, "OnClick", null);
		Host.RunSeconds(seconds);
	}

	/// <summary>The text of the open message box, or null.</summary>
	protected static string Message
	{
		get
		{
			PopupMessageBox box = Popup<PopupMessageBox>();
			return box != null && box.gameObject.activeInHierarchy ? box.txtMessage.text : null;
		}
	}

	/// <summary>Taps OK on the open message box.</summary>
	protected static void OK() { Click(Popup<PopupMessageBox>().btnOK); }

	/// <summary>Answers the open yes/no box.</summary>
	protected static void Answer(bool yes)
	{
		PopupMessageBoxYN box = Popup<PopupMessageBoxYN>();
		Assert.True(box.gameObject.activeInHierarchy, "no yes/no box is open");
		Click(yes ? box.btnOK : box.btnCancel);
	}

	protected IEnumerable<string> Errors { get { return Log.Where(l => l.StartsWith("error") || l.StartsWith("exception")); } }
}
