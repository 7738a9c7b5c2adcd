// Stand-in for UnityEngine.Events: UnityEvent<T0>, whose listeners are wired in the Inspector; scenes are not
// written here, so none is wired and Invoke calls nothing.
using System;

namespace UnityEngine.Events
{
	[Serializable]
	public abstract class UnityEvent<T0>
	{
		public void Invoke(T0 arg0) { }
	}
}
