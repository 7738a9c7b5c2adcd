// Stand-in for Unity's Instantiate (clone of a GameObject tree: component fields copied through reflection,
// references into the original tree remapped to the clone) and for the scene/prefab placeholders that
// fill serialized references a scene or prefab file would have set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable SYSLIB0050 // Unity's [Serializable]/[NonSerialized] rules are read from the type metadata

namespace UnityEngine
{
	/// <summary>
	/// Clones a GameObject tree in two passes inside Engine.Build. CloneTree creates the objects
	/// and components and records each original-to-copy pair in a reference-keyed map. CopyFields
	/// then copies each component's fields, and Copy swaps any reference found in the map for its
	/// copy, so links within the tree point into the clone. Copy recurses into arrays, lists and
	/// [Serializable] classes, and enters each new container in the map before filling it, so
	/// shared or cyclic references are copied once. Placeholders fills empty serialized fields with
	/// blank children or assets, at most MAX_DEPTH levels deep.
	/// </summary>
	internal static class Clone
	{
		const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>The fields a clone copies: declared below the engine base classes, not readonly, not [NonSerialized].</summary>
		internal static IEnumerable<FieldInfo> Fields(Type type)
		{
			// Private fields are copied here even without [SerializeField], unlike Unity, which
			// clones only serialized fields and leaves the rest as the new component's own
			// initializers set them.
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(FIELDS))
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0)
						yield return f;
		}

		/// <summary>A [Serializable] class of the game or the stand-ins (not of the base library).</summary>
		internal static bool IsSerializableClass(Type t)
		{
			return t.IsClass && (t.Attributes & TypeAttributes.Serializable) != 0 && !typeof(Delegate).IsAssignableFrom(t)
				&& (t.Namespace == null || !t.Namespace.StartsWith("System"));
		}

		internal static Object Make(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation)
		{
			// A null original logs an error and answers null in this stub, unlike Unity, which
			// throws an ArgumentException with this message.
			if (original == null)
			{
				Debug.LogError("The Object you want to instantiate is null.");
				return null;
			}
			GameObject src = original as GameObject;
			if (src == null && original is Component oc)
				src = oc.gameObject;
			if (src == null)
				return CloneAsset(original);
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = Engine.Build(() =>
			{
				GameObject r = CloneTree(src, map);
				foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
					if (kv.Key is Component c && !(c is Transform))
						CopyFields(c, kv.Value, map);
				r.name = src.name + "(Clone)";
				if (parent != null)
					r.m_Transform.SetParent(parent, setPose);
				if (setPose)
				{
					r.m_Transform.position = position;
					r.m_Transform.rotation = rotation;
				}
				return r;
			}, true);
			return original is GameObject ? root : (Object)map[original];
		}

		static Object CloneAsset(Object original)
		{
			Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
			CopyFields(original, copy, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name);
			go.m_ActiveSelf = src.m_ActiveSelf;
			go.layer = src.layer;
			go.tag = src.tag;
			go.isStatic = src.isStatic;
			map[src] = go;
			map[src.m_Transform] = go.m_Transform;
			go.m_Transform.localPosition = src.m_Transform.localPosition;
			go.m_Transform.localRotation = src.m_Transform.localRotation;
			go.m_Transform.localScale = src.m_Transform.localScale;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = go;
				go.m_Components.Add(n);
				if (n is MonoBehaviour mb)
					Engine.Register(mb);
				if (c is Behaviour b)
					((Behaviour)n).m_Enabled = b.m_Enabled;
				map[c] = n;
			}
			foreach (Transform child in src.m_Transform.m_Children)
			{
				if (child.m_Destroyed)
					continue;
				GameObject cc = CloneTree(child.m_GameObject, map);
				cc.m_Transform.m_Parent = go.m_Transform;
				go.m_Transform.m_Children.Add(cc.m_Transform);
			}
			return go;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			IEnumerable<FieldInfo> fields = src is Object ? Fields(src.GetType()) : AllFields(src.GetType());
			foreach (FieldInfo f in fields)
			{
				object v = f.GetValue(src);
				if (Copy(v, map, out object copied))
					f.SetValue(dst, copied);
			}
		}

		static IEnumerable<FieldInfo> AllFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(FIELDS))
					yield return f;
		}

		/// <summary>The value a clone's field gets; false where the clone keeps its own (fresh) value.</summary>
		static bool Copy(object v, Dictionary<object, object> map, out object result)
		{
			result = v;
			if (v == null || v is string || v.GetType().IsValueType)
				return true;
			if (v is Object o)
			{
				if (map.TryGetValue(o, out object m))
					result = m;
				return true;
			}
			if (v is Delegate)
				return false;
			if (map.TryGetValue(v, out object done))
			{
				result = done;
				return true;
			}
			Type type = v.GetType();
			if (v is Array a)
			{
				Array na = Array.CreateInstance(type.GetElementType(), a.Length);
				map[v] = na;
				for (int i = 0; i < a.Length; i++)
					if (Copy(a.GetValue(i), map, out object e))
						na.SetValue(e, i);
				result = na;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(type);
				map[v] = nl;
				foreach (object item in (IList)v)
					nl.Add(Copy(item, map, out object e) ? e : null);
				result = nl;
				return true;
			}
			if (IsSerializableClass(type))
			{
				object n = RuntimeHelpers.GetUninitializedObject(type);
				map[v] = n;
				CopyFields(v, n, map);
				result = n;
				return true;
			}
			return false;
		}
	}

	/// <summary>Blank stand-ins for the serialized references of components that a scene or prefab creates.</summary>
	internal static class Placeholders
	{
		const int MAX_DEPTH = 3;

		internal static void Fill(List<GameObject> objects)
		{
			foreach (GameObject go in objects.ToArray())
				FillObject(go, 0, true);
		}

		/// <summary>At creation, before the builder sets anything: empty lists and arrays, [Serializable] members.</summary>
		internal static void FillContainers(GameObject go) { FillObject(go, 0, false); }

		static void FillObject(GameObject go, int depth, bool objects)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (!(c is Transform))
					FillFields(c, go, depth, objects);
		}

		/// <summary>Fills the serialized fields of a component, or of a [Serializable] member that owner's component holds;
		/// Object fields only if objects.</summary>
		static void FillFields(object target, GameObject owner, int depth, bool objects)
		{
			foreach (FieldInfo f in Clone.Fields(target.GetType()))
			{
				if (!f.IsPublic && f.GetCustomAttribute(typeof(SerializeField)) == null)
					continue;
				Type t = f.FieldType;
				object v = f.GetValue(target);
				if (typeof(Object).IsAssignableFrom(t))
				{
					if (objects && (Object)v == null && depth < MAX_DEPTH)
					{
						Object p = Make(owner, f.Name, t, depth);
						if (p != null)
							f.SetValue(target, p);
					}
				}
				else if (v == null && t.IsArray)
					f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (v == null && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
					f.SetValue(target, Activator.CreateInstance(t));
				else if (v == null && t == typeof(AnimationCurve))
					f.SetValue(target, new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f)));
				else if (depth < MAX_DEPTH && Clone.IsSerializableClass(t) && !t.IsAbstract && t != typeof(AnimationCurve))
				{
					if (v == null && t.GetConstructor(Type.EmptyTypes) != null)
						f.SetValue(target, v = Activator.CreateInstance(t));
					if (v != null)
						FillFields(v, owner, depth + 1, objects);
				}
			}
		}

		static Object Make(GameObject owner, string name, Type t, int depth)
		{
			if (t == typeof(GameObject) || t == typeof(Transform) || typeof(Component).IsAssignableFrom(t))
			{
				if (typeof(Component).IsAssignableFrom(t) && t != typeof(Transform) && (t.IsAbstract || IsSingleton(t)))
					return null;
				GameObject go = new GameObject(name);
				go.m_Transform.SetParent(owner.m_Transform, false);
				if (t == typeof(GameObject))
					return go;
				if (t == typeof(Transform))
					return go.m_Transform;
				Component c = go.AddComponent(t);
				FillObject(go, depth + 1, true);
				return c;
			}
			if (t.IsAbstract || t == typeof(Object))
				return null;
			Object asset = (Object)Activator.CreateInstance(t, true);
			asset.name = name;
			return asset;
		}

		/// <summary>A placeholder child of owner named name carrying the component type component, answered as fieldType; null if they don't fit.</summary>
		internal static Object MakeWith(GameObject owner, string name, Type fieldType, Type component)
		{
			if (component == null || component.IsAbstract || (fieldType != typeof(GameObject) && !fieldType.IsAssignableFrom(component)))
				return null;
			GameObject go = new GameObject(name);
			go.m_Transform.SetParent(owner.m_Transform, false);
			Component c = go.AddComponent(component);
			Engine.s_FillList.Add(go);
			return fieldType == typeof(GameObject) ? go : (Object)c;
		}

		/// <summary>A type that keeps a static reference to its own instance: a blank copy would replace the real one.</summary>
		static bool IsSingleton(Type t)
		{
			for (Type b = t; b != null && b != typeof(MonoBehaviour); b = b.BaseType)
			{
				if (b.IsGenericType && b.Name.StartsWith("MonoBehaviourSingleton"))
					return true;
				foreach (FieldInfo f in b.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.FieldType == b)
						return true;
			}
			return false;
		}
	}
}
