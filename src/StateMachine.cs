/*
 * Runs one current state and any number of global states for the BaseUnit on the same GameObject,
 * which is looked up on first use. SetCurrentState only queues a state after giving it the owner
 * and data, and the swap happens at the next Update. The current state keeps running until its
 * Execute returns false. Global states are entered as soon as they are added and executed every
 * frame, and their removal waits until the end of the frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StateMachine : MonoBehaviour
{
	private BaseUnit mOwner;
	public BaseUnit owner
	{
		get
		{
			if (mOwner == null)
			{
				mOwner = GetComponent<BaseUnit>();
			}
			return mOwner;
		}
	}

	private IFSM m_CurrentState;
	public IFSM _CurrentState { get { return m_CurrentState; } }

	public string _CurrentStateName { get { return m_CurrentState == null ? string.Empty : m_CurrentState.ToString(); } }

	protected List<IFSM> m_CurrentQueue = new List<IFSM>();
	protected List<IFSM> m_GlobalState = new List<IFSM>();

	protected virtual void Update()
	{
		// The whole queue is drained in one frame. With two states queued, the first is entered
		// and then exited at once when the second replaces it, so only the last one is executed.
		while (m_CurrentQueue.Count > 0)
		{
			if (m_CurrentState != null)
			{
				m_CurrentState.Exit();
			}
			m_CurrentState = m_CurrentQueue[0];
			m_CurrentState.Enter();
			m_CurrentQueue.RemoveAt(0);
		}

		if (m_CurrentState != null)
		{
			// When Execute returns false, the state ends and nothing replaces it, so the machine
			// stays idle until another state is queued.
			if (!m_CurrentState.Execute())
			{
				m_CurrentState.Exit();
				m_CurrentState = null;
			}
		}

		foreach (IFSM state in m_GlobalState)
		{
			if (state != null)
			{
				state.Execute();
			}
		}
	}

	public void SetCurrentState(IFSM state, object data = null)
	{
		if (state == null)
		{
			return;
		}

		state.SetOwner(owner);
		state.SetData(data);
		m_CurrentQueue.Add(state);
	}

	protected void AddGlobalState(IFSM state, object data = null)
	{
		if (state == null)
		{
			return;
		}

		state.SetOwner(owner);
		state.SetData(data);
		state.Enter();
		m_GlobalState.Add(state);
	}

	public void RemoveGlobalState(IFSM state)
	{
		IFSM _state = m_GlobalState.Find((r) => { return (r == state); });
		if (_state != null)
		{
			StartCoroutine(coRemoveGlobalState(_state));
		}
	}

	IEnumerator coRemoveGlobalState(IFSM state)
	{
		// Waiting until the end of the frame keeps the list from changing while the foreach in
		// Update walks it, which would throw.
		yield return new WaitForEndOfFrame();
		if (state != null)
		{
			state.Exit();
			m_GlobalState.Remove(state);
		}
	}

	public bool HaveGlobalState(string name)
	{
		// Matches by GetName, which for TFSM states is the name of the type argument.
		return m_GlobalState.Find((r) => { return r.GetName() == name; }) != null;
	}
	
	public IFSM GetGlobalState(string name)
	{
		return m_GlobalState.Find((r) => { return r.GetName() == name; });
	}
}
