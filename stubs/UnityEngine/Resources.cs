// Stand-in for UnityEngine.Resources, TextAsset and AssetBundle. Resources.Load reads the file
// Resources/<path>.<ext> beside the game assembly: text (.csv .txt .json .bytes) is a TextAsset, .prefab lists
// component class names one a line, each optionally followed by name=value field settings (built into a template
// GameObject named after the file; a line "Child name x,y,z [Type ...]" adds a named child), .ogg/.wav/.mp3 is a
// blank AudioClip, .png/.jpg a blank Texture2D. No file: null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_Bytes = new byte[0];

		public TextAsset() { }

		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

		public string text { get { return Decode(m_Bytes); } }

		/// <summary>UTF-8 text without a leading byte-order mark.</summary>
		internal static string Decode(byte[] bytes)
		{
			string s = Encoding.UTF8.GetString(bytes);
			return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
		}

		public override string ToString() { return text; }
	}

	public static class Resources
	{
		static readonly string[] TEXT = { ".csv", ".txt", ".json", ".bytes", ".xml" };
		static readonly string[] AUDIO = { ".ogg", ".wav", ".mp3" };
		static readonly string[] IMAGE = { ".png", ".jpg", ".tga" };

		static Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
		static Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

		/// <summary>The Resources folder, beside the running assemblies.</summary>
		static readonly string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

		internal static void Clear() { s_Cache.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			string key = path + "|" + systemTypeInstance.Name;
			if (s_Cache.TryGetValue(key, out Object cached) && cached != null)
				return cached;
			string file = FindFile(path, systemTypeInstance);
			Object o = file == null ? null : LoadFile(file);
			if (o != null && !systemTypeInstance.IsInstanceOfType(o))
				o = null;
			if (o != null)
				s_Cache[key] = o;
			return o;
		}

		static string FindFile(string path, Type type)
		{
			List<string> exts = new List<string>();
			if (type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type))
				exts.Add(".prefab");
			if (type.IsAssignableFrom(typeof(TextAsset)))
				exts.AddRange(TEXT);
			if (type.IsAssignableFrom(typeof(AudioClip)))
				exts.AddRange(AUDIO);
			if (type.IsAssignableFrom(typeof(Texture2D)))
				exts.AddRange(IMAGE);
			foreach (string ext in exts)
			{
				string f = Path.Combine(Root, path + ext);
				if (File.Exists(f))
					return f;
			}
			return null;
		}

		static Object LoadFile(string file)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			Object o;
			if (ext == ".prefab")
				o = LoadPrefab(file);
			else if (Array.IndexOf(AUDIO, ext) >= 0)
				o = new AudioClip();
			else if (Array.IndexOf(IMAGE, ext) >= 0)
				o = new Texture2D(2, 2);
			else
				o = new TextAsset(File.ReadAllBytes(file));
			o.name = Path.GetFileNameWithoutExtension(file);
			return o;
		}

		static GameObject LoadPrefab(string file)
		{
			string[] lines = File.ReadAllLines(file);
			return Engine.Build(() =>
			{
				GameObject go = new GameObject(Path.GetFileNameWithoutExtension(file));
				foreach (string line in lines)
				{
					string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length == 0)
						continue;
					if (parts[0] == "Child" && parts.Length >= 3)
					{
						AddChild(go, parts, file);
						continue;
					}
					Type t = FindType(parts[0]);
					if (t == null)
					{
						Debug.LogError("prefab " + Path.GetFileName(file) + ": no type " + parts[0]);
						continue;
					}
					Component c = go.GetComponent(t);
					if (c == null || c.GetType() != t)
						c = go.AddComponent(t);
					Placeholders.FillContainers(go);
					for (int i = 1; i < parts.Length; i++)
						if (!SetValue(c, parts[i]))
							Debug.LogError("prefab " + Path.GetFileName(file) + ": cannot set " + parts[0] + " " + parts[i]);
				}
				Engine.s_FillList.Add(go);
				return go;
			}, false);
		}

		/// <summary>A prefab line "Child name x,y,z [Type ...]": a named child at that local position with those components.</summary>
		static void AddChild(GameObject go, string[] parts, string file)
		{
			GameObject child = new GameObject(parts[1]);
			child.transform.SetParent(go.transform, false);
			child.transform.localPosition = Vec(parts[2]);
			for (int i = 3; i < parts.Length; i++)
			{
				Type t = FindType(parts[i]);
				if (t == null)
					Debug.LogError("prefab " + Path.GetFileName(file) + ": no type " + parts[i]);
				else
					child.AddComponent(t);
			}
			Engine.s_FillList.Add(child);
		}

		/// <summary>Sets one name=value of a prefab line: a primitive, enum (name or number), string or Vector3 ("x,y,z")
		/// field or property. For a GameObject or component field the value is a prefab path (Prefabs/Bullet/X) or a
		/// component type, carried by a placeholder child; an array of those takes prefab paths split by ';'. A dotted
		/// name reaches into a [Serializable] class field (bulletNormal.prefab=BulletArthurN).</summary>
		static bool SetValue(Component c, string pair)
		{
			int eq = pair.IndexOf('=');
			if (eq <= 0)
				return false;
			string[] path = pair.Substring(0, eq).Split('.');
			string text = pair.Substring(eq + 1);
			object target = c;
			for (int i = 0; i < path.Length - 1; i++)
			{
				FieldInfo f = Field(target.GetType(), path[i]);
				object inner = f == null ? null : f.GetValue(target);
				if (f != null && inner == null && Clone.IsSerializableClass(f.FieldType) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(target, inner = Activator.CreateInstance(f.FieldType));
				if (inner == null || inner is Object)
					return false;
				target = inner;
			}
			string name = path[path.Length - 1];
			FieldInfo field = Field(target.GetType(), name);
			PropertyInfo prop = field != null ? null : target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			Type ft = field != null ? field.FieldType : prop != null && prop.CanWrite ? prop.PropertyType : null;
			if (ft == null)
				return false;
			object value;
			try
			{
				if (ft == typeof(string))
					value = text;
				else if (ft.IsEnum)
					value = Enum.Parse(ft, text, true);
				else if (ft == typeof(Vector3))
					value = Vec(text);
				else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
				{
					string[] items = text.Split(';');
					Array a = Array.CreateInstance(ft.GetElementType(), items.Length);
					for (int i = 0; i < items.Length; i++)
						a.SetValue(Reference(Load<GameObject>(items[i]), ft.GetElementType()), i);
					value = a;
				}
				else if (typeof(Object).IsAssignableFrom(ft))
					value = text.Contains("/") ? Reference(Load<GameObject>(text), ft) : Placeholders.MakeWith(c.gameObject, name, ft, FindType(text));
				else
					value = Convert.ChangeType(text, ft, CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException || e is IndexOutOfRangeException)
			{
				return false;
			}
			if (value == null)
				return false;
			if (field != null)
				field.SetValue(target, value);
			else
				prop.SetValue(target, value);
			return true;
		}

		static Vector3 Vec(string text)
		{
			string[] v = text.Split(',');
			return new Vector3(float.Parse(v[0], CultureInfo.InvariantCulture), float.Parse(v[1], CultureInfo.InvariantCulture), float.Parse(v[2], CultureInfo.InvariantCulture));
		}

		static FieldInfo Field(Type type, string name)
		{
			foreach (FieldInfo f in Clone.Fields(type))
				if (f.Name == name)
					return f;
			return null;
		}

		/// <summary>A loaded prefab as a field of type t: the GameObject, or its component of that type.</summary>
		static Object Reference(GameObject prefab, Type t)
		{
			if (prefab == null || t == typeof(GameObject))
				return prefab;
			return prefab.GetComponent(t);
		}

		/// <summary>A component type by full name, or by name in any loaded assembly (global namespace first).</summary>
		internal static Type FindType(string name)
		{
			if (s_Types.TryGetValue(name, out Type found))
				return found;
			Type byName = null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t == null || !typeof(Component).IsAssignableFrom(t))
						continue;
					if (t.FullName == name)
						found = t;
					else if (t.Name == name && (byName == null || t.Namespace == null))
						byName = t;
				}
			}
			found = found ?? byName;
			s_Types[name] = found;
			return found;
		}
	}

	public class AssetBundle : Object
	{
		public Object[] LoadAllAssets() { return new Object[0]; }

		public void Unload(bool unloadAllLoadedObjects) { }
	}
}
