// Stand-in for UnbiasedTime (the cheat-proof clock asset). It answers the engine stand-in's clock: the machine's
// time when the program started plus Time.realtimeSinceStartup, so energy recovery follows the frames (which the
// player may run faster than the wall clock, so it can run ahead of DateTime.Now).
using System;
using UnityEngine;

public class UnbiasedTime
{
	static readonly UnbiasedTime s_Instance = new UnbiasedTime();
	static readonly DateTime s_Epoch = DateTime.Now - TimeSpan.FromSeconds(Time.realtimeSinceStartup);

	public static UnbiasedTime Instance { get { return s_Instance; } }

	public DateTime Now()
	{
		return s_Epoch + TimeSpan.FromSeconds(Time.realtimeSinceStartup);
	}
}
