// Stand-in for UnityEngine.Random. Seeded with 0 so runs repeat; InitState reseeds (tests use it).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_Rng = new System.Random(0);
		static readonly object s_Lock = new object();

		public static void InitState(int seed)
		{
			lock (s_Lock)
				s_Rng = new System.Random(seed);
		}

		// Max is excluded; equal bounds give min; reversed bounds give a value in (max, min], as in Unity.
		public static int Range(int min, int max)
		{
			if (min == max)
				return min;
			lock (s_Lock)
			{
				if (min < max)
					return s_Rng.Next(min, max);
				return s_Rng.Next(max, min) + 1;
			}
		}

		// Both ends included.
		public static float Range(float min, float max)
		{
			float t;
			lock (s_Lock)
				t = s_Rng.Next(0, 0x1000001) / (float)0x1000000;
			return min + (max - min) * t;
		}
	}
}
