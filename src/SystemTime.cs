/*
 * Gives wall-clock time in seconds and the seconds passed since the class was first used.
 */
using UnityEngine;
using System;

public static class SystemTime
{
	static double _timeAtLaunch = SystemTime.time;

	public static double time
	{
		get
		{
			long ns100 = DateTime.Now.Ticks;
			// A tick is 100 ns, so 10,000,000 ticks become 1 second.
			double s = ns100 * 0.0000001;
			return s;
		}
	}

	public static double timeSinceLaunch
	{
		get
		{
			return time - _timeAtLaunch;
		}
	}
}
