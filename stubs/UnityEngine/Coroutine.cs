// Stand-in for Unity's coroutines and yield instructions: null/true = one frame, WaitForSeconds (scaled),
// WaitForEndOfFrame, WaitForFixedUpdate, nested IEnumerator/Coroutine run to their
// end first, AsyncOperation waits until done (WWW is an IEnumerator that keeps waiting until done).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current { get { return null; } }

		public bool MoveNext() { return keepWaiting; }

		public virtual void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool m_Done;
		internal Func<bool> m_Load;

		public bool isDone { get { return m_Done; } }

		/// <summary>
		/// Progress is fixed at 0.9 until the operation is done in this stub. Unity instead reports
		/// loading progress rising from 0, and stops at 0.9 only while scene activation is held
		/// back.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0.9f; } }

		public bool allowSceneActivation { get; set; } = true;
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal const int PHASE_FIXED = 0, PHASE_UPDATE = 1, PHASE_END = 2;

		static List<Coroutine> s_All = new List<Coroutine>();

		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Root;
		internal string m_Name;
		internal bool m_Done;
		Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		int m_Phase;
		int m_Frame;
		float m_Until;
		Func<bool> m_Ready;

		internal static void Clear() { s_All.Clear(); }

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null)
			{
				Debug.LogError("Coroutine couldn't be started: routine is null");
				return null;
			}
			if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_Owner = owner, m_Root = routine, m_Name = name };
			co.m_Stack.Push(routine);
			owner.m_Coroutines.Add(co);
			s_All.Add(co);
			co.Step();
			return co;
		}

		internal void Stop()
		{
			if (m_Done)
				return;
			m_Done = true;
			m_Owner.m_Coroutines.Remove(this);
			s_All.Remove(this);
		}

		void Step()
		{
			while (m_Stack.Count > 0)
			{
				IEnumerator e = m_Stack.Peek();
				bool moved;
				try
				{
					moved = e.MoveNext();
				}
				catch (Exception ex)
				{
					Host.LogException(ex);
					Stop();
					return;
				}
				if (m_Done)
					return;
				if (!moved)
				{
					m_Stack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator nested)
				{
					m_Stack.Push(nested);
					continue;
				}
				Wait(y);
				return;
			}
			Stop();
		}

		void Wait(object y)
		{
			m_Phase = PHASE_UPDATE;
			m_Frame = Time.frameCount + 1;
			m_Until = 0f;
			m_Ready = null;
			if (y is WaitForSeconds ws)
				m_Until = Time.time + ws.m_Seconds;
			else if (y is WaitForEndOfFrame)
			{
				m_Phase = PHASE_END;
				m_Frame = Time.frameCount;
			}
			else if (y is WaitForFixedUpdate)
				m_Phase = PHASE_FIXED;
			else if (y is Coroutine co)
			{
				m_Frame = Time.frameCount;
				m_Ready = () => co.m_Done;
			}
			else if (y is AsyncOperation op)
			{
				m_Frame = Time.frameCount;
				m_Ready = () => op.isDone;
			}
		}

		bool Ready()
		{
			if (Time.frameCount < m_Frame)
				return false;
			if (m_Ready != null)
				return m_Ready();
			return Time.time >= m_Until - 1e-4f;
		}

		internal static void Resume(int phase)
		{
			foreach (Coroutine co in s_All.ToArray())
			{
				if (co.m_Done || co.m_Phase != phase || !co.Ready())
					continue;
				if (co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.activeInHierarchy)
					co.Stop();
				else
					co.Step();
			}
		}
	}
}
