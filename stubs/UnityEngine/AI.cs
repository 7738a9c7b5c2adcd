// Stand-in for UnityEngine.AI: NavMeshAgent walks straight toward its destination at its speed each frame
// (no mesh, no obstacles); NavMesh.SamplePosition answers the point itself.
using System.Collections.Generic;

namespace UnityEngine.AI
{
	public struct NavMeshHit
	{
		public Vector3 position { get; set; }
	}

	public static class NavMesh
	{
		public const int AllAreas = -1;

		/// <summary>
		/// Always returns true with the input point, ignoring maxDistance and areaMask; Unity
		/// returns false when no mesh point lies near.
		/// </summary>
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		bool m_HasPath;
		Vector3 m_Destination;

		public float speed { get; set; } = 3.5f;
		public float acceleration { get; set; } = 8f;
		public float angularSpeed { get; set; } = 120f;
		public float radius { get; set; } = 0.5f;
		public bool isStopped { get; set; }
		public Vector3 velocity { get; set; }
		public bool isOnNavMesh { get { return enabled && gameObject.activeInHierarchy; } }

		public bool SetDestination(Vector3 target)
		{
			if (!isOnNavMesh)
			{
				Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh.");
				return false;
			}
			m_Destination = target;
			m_HasPath = true;
			return true;
		}

		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			m_HasPath = false;
			return true;
		}

		void Move()
		{
			if (!m_HasPath || isStopped || !isOnNavMesh)
				return;
			Vector3 pos = transform.position;
			Vector3 to = m_Destination - pos;
			float dist = to.magnitude;
			float step = speed * Time.deltaTime;
			if (dist <= 0.001f)
			{
				m_HasPath = false;
				return;
			}
			if (step <= 0f)
				return;
			Vector3 dir = to / dist;
			transform.position = step >= dist ? m_Destination : pos + dir * step;
			if (dir.x != 0f || dir.z != 0f)
				transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
			if (step >= dist)
				m_HasPath = false;
		}

		internal static void Tick()
		{
			foreach (Object o in Engine.FindAll(typeof(NavMeshAgent)))
				((NavMeshAgent)o).Move();
		}
	}
}
