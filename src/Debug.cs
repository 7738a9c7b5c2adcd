/// <summary>
/// Calls that resolve to this global Debug class keep errors, line and ray drawing, and Break going
/// to Unity. Plain logs, warnings and LogException are discarded. Assert throws instead of logging.
/// </summary>
public static class Debug
{
	#region Properties

	public static bool isDebugBuild { get { return UnityEngine.Debug.isDebugBuild; } }

	#endregion

	#region Public static functions

	/// <summary>
	/// Discards the message; only the LogError overloads reach the Unity console.
	/// </summary>
	public static void Log(object message) { }

	public static void Log(object message, UnityEngine.Object context) { }

	public static void LogException(object message) { }

	public static void LogError(object message) { UnityEngine.Debug.LogError(message); }

	public static void LogError(object message, UnityEngine.Object context) { UnityEngine.Debug.LogError(message, context); }

	public static void LogWarning(object message) { }

	public static void LogWarning(object message, UnityEngine.Object context) { }

	public static void LogWarningFormat(object message, UnityEngine.Object context) { }

	/// <summary>
	/// The default Color() is all zeros, which is transparent black, unless a color is passed.
	/// </summary>
	public static void DrawLine(UnityEngine.Vector3 start, UnityEngine.Vector3 end, UnityEngine.Color color = new UnityEngine.Color(), float duration = 0.0f, bool depthTest = true)
	{
		UnityEngine.Debug.DrawLine(start, end, color, duration, depthTest);
	}

	public static void DrawRay(UnityEngine.Vector3 start, UnityEngine.Vector3 dir, UnityEngine.Color color = new UnityEngine.Color(), float duration = 0.0f, bool depthTest = true)
	{
		UnityEngine.Debug.DrawRay(start, dir, color, duration, depthTest);
	}

	/// <summary>
	/// Throws a bare System.Exception in every build, so a failed Assert stops the caller.
	/// </summary>
	public static void Assert(bool condition)
	{
		if (!condition)
			throw new System.Exception();
	}

	public static void Break()
	{
		UnityEngine.Debug.Break();
	}

	#endregion
}
