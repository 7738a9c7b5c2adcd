// Stand-in for UnbiasedTime (the cheat-proof clock asset). It answers the engine stand-in's clock: a fixed
// epoch plus Time.realtimeSinceStartup, so energy recovery follows the frames and runs repeat.
using System;
using UnityEngine;

public class UnbiasedTime
{
	static readonly UnbiasedTime s_Instance = new UnbiasedTime();
	static readonly DateTime s_Epoch = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Local);

	public static UnbiasedTime Instance { get { return s_Instance; } }

	public DateTime Now()
	{
		return s_Epoch + TimeSpan.FromSeconds(Time.realtimeSinceStartup);
	}
}
