// Stand-in for Unity's message dispatch: finds message methods by name (public or not, cached per type)
// and logs exceptions thrown by them the way the player does, without stopping the frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static Dictionary<(Type, string), MethodInfo[]> s_Cache = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>The methods named name on type (most derived first): [0] without parameters, [1] with one.</summary>
		static MethodInfo[] Find(Type type, string name)
		{
			MethodInfo[] found;
			if (s_Cache.TryGetValue((type, name), out found))
				return found;
			found = new MethodInfo[2];
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition)
						continue;
					int n = m.GetParameters().Length;
					if (n < 2 && found[n] == null)
						found[n] = m;
				}
			s_Cache[(type, name)] = found;
			return found;
		}

		/// <summary>Calls the message without an argument; answers what it returned.</summary>
		internal static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo[] m = Find(mb.GetType(), name);
			MethodInfo pick = m[0] ?? m[1];
			return pick == null ? null : Invoke(mb, pick, null);
		}

		/// <summary>SendMessage: one-parameter method gets value; a method without parameters ignores it.</summary>
		internal static bool Send(MonoBehaviour mb, string name, object value)
		{
			MethodInfo[] m = Find(mb.GetType(), name);
			MethodInfo pick = m[0] ?? m[1];
			if (m[1] != null && (value == null ? !m[1].GetParameters()[0].ParameterType.IsValueType : m[1].GetParameters()[0].ParameterType.IsInstanceOfType(value)))
				pick = m[1];
			if (pick == null)
				return false;
			Invoke(mb, pick, value);
			return true;
		}

		static object Invoke(MonoBehaviour mb, MethodInfo m, object arg)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
			{
				Type pt = ps[0].ParameterType;
				if (arg == null || !pt.IsInstanceOfType(arg))
					arg = pt.IsValueType ? Activator.CreateInstance(pt) : null;
				args = new object[] { arg };
			}
			try
			{
				return m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Host.LogException(e.InnerException ?? e);
			}
			return null;
		}
	}
}
