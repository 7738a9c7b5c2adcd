// Stand-in for the Unity player loop: object registry, lifecycle (Awake/OnEnable/Start/Update/LateUpdate/
// OnDisable/OnDestroy), deferred destroys, and the frame order. Internal; the Host class drives it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> s_Objects = new List<GameObject>();
		internal static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static List<GameObject> s_BuildList;	// objects created while a scene or prefab is built
		internal static List<GameObject> s_FillList;	// objects whose components get placeholders
		static List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

		internal static void Clear()
		{
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Destroys.Clear();
			s_BuildList = null;
			s_FillList = null;
		}

		#region Building

		/// <summary>Runs make with new objects held out of the scene; then fills placeholders and, if place, puts them in.</summary>
		internal static T Build<T>(Func<T> make, bool place)
		{
			if (place && s_BuildList != null)
				return make();
			List<GameObject> prevBuild = s_BuildList, prevFill = s_FillList;
			List<GameObject> built = s_BuildList = new List<GameObject>();
			s_FillList = new List<GameObject>();
			T result;
			try
			{
				result = make();
				Placeholders.Fill(s_FillList);
			}
			finally
			{
				s_BuildList = prevBuild;
				s_FillList = prevFill;
			}
			if (place)
				Place(built);
			return result;
		}

		static void Place(List<GameObject> built)
		{
			HashSet<GameObject> set = new HashSet<GameObject>(built);
			foreach (GameObject go in built)
				go.m_Asset = false;
			foreach (GameObject go in built)
			{
				Transform p = go.m_Transform.m_Parent;
				if ((p == null || !set.Contains(p.m_GameObject)) && go.activeInHierarchy)
					Activate(go);
			}
		}

		#endregion

		#region Lifecycle

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (go == null || type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("AddComponent: cannot add " + type);
				return null;
			}
			if (type == typeof(Transform))
				return go.m_Transform;
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new Type[] { rc.m_Type0, rc.m_Type1 })
					if (t != null && !t.IsAbstract && go.GetComponent(t) == null)
						AddComponent(go, t);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (c is MonoBehaviour mb)
			{
				s_Behaviours.Add(mb);
				if (go.activeInHierarchy)
				{
					Awake(mb);
					if (mb.m_Enabled && !mb.m_Destroyed && go.activeInHierarchy)
						Enable(mb);
				}
			}
			return c;
		}

		internal static void Register(MonoBehaviour mb) { s_Behaviours.Add(mb); }

		static void Awake(MonoBehaviour mb)
		{
			mb.m_Awoken = true;
			Messages.Call(mb, "Awake");
		}

		static void Enable(MonoBehaviour mb)
		{
			mb.m_OnEnableCalled = true;
			Messages.Call(mb, "OnEnable");
		}

		static void Disable(MonoBehaviour mb)
		{
			if (!mb.m_OnEnableCalled)
				return;
			mb.m_OnEnableCalled = false;
			Messages.Call(mb, "OnDisable");
		}

		/// <summary>After go's activeSelf or parent changed: Activate or Deactivate if activeInHierarchy changed from was.</summary>
		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (!was && now)
				Activate(go);
			else if (was && !now)
				Deactivate(go);
		}

		/// <summary>go became active in the hierarchy: Awake and OnEnable down its tree.</summary>
		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb.m_Destroyed)
					continue;
				if (!mb.m_Awoken && go.activeInHierarchy)
					Awake(mb);
				if (mb.m_Enabled && !mb.m_OnEnableCalled && !mb.m_Destroyed && go.activeInHierarchy)
					Enable(mb);
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				if (child.m_GameObject.m_ActiveSelf)
					Activate(child.m_GameObject);
		}

		/// <summary>go stopped being active in the hierarchy: OnDisable down its tree; coroutines stop.</summary>
		internal static void Deactivate(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour mb && !mb.m_Destroyed)
				{
					Disable(mb);
					mb.StopAllCoroutines();
				}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				if (child.m_GameObject.m_ActiveSelf)
					Deactivate(child.m_GameObject);
		}

		internal static void EnabledChanged(Behaviour b, bool value)
		{
			if (!(b is MonoBehaviour mb))
				return;
			if (!value)
			{
				Disable(mb);
				return;
			}
			if (!mb.m_Awoken)
				Awake(mb);
			if (mb.m_Enabled && !mb.m_OnEnableCalled)
				Enable(mb);
		}

		#endregion

		#region Destroy

		internal static void DestroyLater(Object obj, float t)
		{
			s_Destroys.Add(new KeyValuePair<Object, float>(obj, t > 0f ? Time.time + t : -1f));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
				return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy)
					Deactivate(go);
				DestroyTree(go);
				Transform p = go.m_Transform.m_Parent;
				if (p != null)
					p.m_Children.Remove(go.m_Transform);
				go.m_Transform.m_Parent = null;
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not permitted.");
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					Disable(mb);
					Destroying(mb);
					s_Behaviours.Remove(mb);
				}
				c.m_Destroyed = true;
				if (c.m_GameObject != null)
					c.m_GameObject.m_Components.Remove(c);
			}
			else
				obj.m_Destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			if (go.m_Destroyed)
				return;
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour mb && !mb.m_Destroyed)
					Destroying(mb);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				DestroyTree(child.m_GameObject);
			go.m_Destroyed = true;
			foreach (Component c in go.m_Components)
			{
				c.m_Destroyed = true;
				if (c is MonoBehaviour mb)
					s_Behaviours.Remove(mb);
			}
			s_Objects.Remove(go);
		}

		/// <summary>mb is about to be destroyed: its coroutines stop and, if it woke, OnDestroy runs.</summary>
		static void Destroying(MonoBehaviour mb)
		{
			mb.StopAllCoroutines();
			if (mb.m_Awoken)
				Messages.Call(mb, "OnDestroy");
		}

		static void RunDestroys()
		{
			if (s_Destroys.Count == 0)
				return;
			List<KeyValuePair<Object, float>> due = new List<KeyValuePair<Object, float>>();
			foreach (KeyValuePair<Object, float> kv in s_Destroys)
				if (kv.Value < 0f || Time.time >= kv.Value)
					due.Add(kv);
			foreach (KeyValuePair<Object, float> kv in due)
			{
				s_Destroys.Remove(kv);
				if (!kv.Key.m_Destroyed)
					DestroyNow(kv.Key);
			}
		}

		#endregion

		internal static IEnumerable<Object> FindAll(Type type)
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					yield return go;
				foreach (Component c in go.m_Components.ToArray())
					if (!c.m_Destroyed && type.IsInstanceOfType(c))
						yield return c;
			}
		}

		#region Frame

		internal static void Frame()
		{
			Time.Advance();
			Input.NextFrame();
			SceneManagement.SceneManager.RunPending();
			RunStarts();
			// Here physics and the fixed-phase coroutines advance exactly once per Frame call.
			// Unity instead runs its fixed-timestep loop zero or more times per frame, depending
			// on the time that has passed.
			Physics.Step();
			Coroutine.Resume(Coroutine.PHASE_FIXED);
			Call("Update");
			Coroutine.Resume(Coroutine.PHASE_UPDATE);
			Animation.Tick();
			AI.NavMeshAgent.Tick();
			Call("LateUpdate");
			Coroutine.Resume(Coroutine.PHASE_END);
			// Here queued destroys run after the end-of-frame coroutines, so those coroutines
			// still see the objects. Unity carries out Destroy calls before rendering, which is
			// ahead of WaitForEndOfFrame resumptions.
			RunDestroys();
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (mb.m_Started || mb.m_Destroyed || !mb.isActiveAndEnabled)
					continue;
				mb.m_Started = true;
				object r = Messages.Call(mb, "Start");
				if (r is System.Collections.IEnumerator e && !mb.m_Destroyed)
					Coroutine.Start(mb, e, null);
			}
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
				if (mb.m_Started && !mb.m_Destroyed && mb.isActiveAndEnabled)
					Messages.Call(mb, message);
		}

		#endregion
	}
}
