/*
 * Declares the contract the state machine drives (owner, data, Enter/Execute/Exit) and a generic
 * base for it. The base Execute returns true, so a derived state stays current until it overrides
 * Execute to return false.
 */
using System;
using UnityEngine;

public interface IFSM
{
	void SetOwner(BaseUnit owner);
	void SetData(object p);
	void Enter();
	bool Execute();
	void Exit();
	string GetName();
	T GetData<T>();
	void SetData<T>(T p) { SetData((object)p); }
}

public abstract class TFSM<T> : IFSM where T : new()
{
	static protected string m_name;
	
	static public string Name
	{
		get
		{
			if (string.IsNullOrEmpty(m_name))
			{
				// Static fields exist once per closed generic type, so each TFSM<T> caches the
				// name of its own T.
				m_name = (typeof(T)).Name;
			}
			return m_name;
		}
	}

	static public T GetObject()
	{
		return Activator.CreateInstance<T>();
	}

	protected BaseUnit mOwner;
	public object data { get; protected set; }
	
	protected TFSM() { }

	public void SetOwner(BaseUnit owner) { mOwner = owner; }
	public void SetData(object p) { data = p; }

	public virtual void Enter() { }
	public virtual bool Execute() { return true; }
	public virtual void Exit() { }

	public T1 GetData<T1>() { return (T1)data; }

	public string GetName() { return Name; }
}
