// Stand-in for legacy Animation (any clip name answers a blank clip of 1 s; isPlaying turns false after the
// clip's length at its speed, in scaled time), AnimationCurve and Keyframe.
// Clip events and lengths, which clip assets carry in Unity, come from the text file
// Resources/Animations/events.txt: lines "clipName time functionName" and "clipName length seconds"; each frame
// after Update, a playing clip sends the events it passed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public class AnimationClip : Object
	{
		internal List<KeyValuePair<float, string>> m_Events = new List<KeyValuePair<float, string>>();

		public float length { get; set; } = 1f;
		public float frameRate { get; set; } = 30f;

		/// <summary>A blank clip with the events the events file lists for its name.</summary>
		internal static AnimationClip Blank(string name)
		{
			AnimationClip clip = new AnimationClip { name = name };
			TextAsset events = Resources.Load<TextAsset>("Animations/events");
			if (events != null)
				foreach (string line in events.text.Split('\n'))
				{
					string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					float time;
					if (p.Length == 3 && p[0] == name && p[1] == "length" && float.TryParse(p[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out time))
						clip.length = time;
					else if (p.Length == 3 && p[0] == name && float.TryParse(p[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out time))
						clip.m_Events.Add(new KeyValuePair<float, string>(time, p[2]));
				}
			return clip;
		}
	}

	public class AnimationState
	{
		internal float m_StartTime;
		internal float m_EventTime;		// clip time up to which events were sent

		public AnimationClip clip { get; internal set; }
		public float speed { get; set; } = 1f;
		public float length { get { return clip.length; } }
		public float time { get { return (Time.time - m_StartTime) * speed; } }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		AnimationState m_Playing;

		AnimationState State(string name)
		{
			if (name == null)
				return null;
			AnimationState s;
			if (!m_States.TryGetValue(name, out s))
			{
				s = new AnimationState { clip = AnimationClip.Blank(name) };
				m_States[name] = s;
			}
			return s;
		}

		public AnimationState this[string name] { get { return State(name); } }

		public AnimationClip GetClip(string name) { return State(name).clip; }

		public bool isPlaying
		{
			get
			{
				if (m_Playing == null || !enabled || !gameObject.activeInHierarchy)
					return false;
				return m_Playing.time < m_Playing.length;
			}
		}

		/// <summary>Nothing sets a default clip here, so there is none to play.</summary>
		public bool Play() { return false; }

		public bool Play(string animation)
		{
			AnimationState s = State(animation);
			if (s == null)
				return false;
			s.m_StartTime = Time.time;
			s.m_EventTime = -1f;
			m_Playing = s;
			return true;
		}

		public void Stop() { m_Playing = null; }

		/// <summary>Sends the events of the playing clip that its time passed since the last frame.</summary>
		void SendEvents()
		{
			AnimationState s = m_Playing;
			if (s == null || s.clip.m_Events.Count == 0 || !enabled || !gameObject.activeInHierarchy)
				return;
			float t = Math.Min(s.time, s.length);
			float after = s.m_EventTime;
			s.m_EventTime = t;
			foreach (KeyValuePair<float, string> e in s.clip.m_Events.ToArray())
				if (e.Key > after && e.Key <= t && m_Playing == s && !m_Destroyed)
					gameObject.SendMessage(e.Value, SendMessageOptions.DontRequireReceiver);
		}

		internal static void Tick()
		{
			foreach (Object o in Engine.FindAll(typeof(Animation)))
				((Animation)o).SendEvents();
		}
	}

	public struct Keyframe
	{
		public float time;
		public float value;
		public float inTangent;
		public float outTangent;

		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}

	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys ?? new Keyframe[0];
			Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time));
		}

		/// <summary>Cubic Hermite between the keys around time, clamped at the ends.</summary>
		public float Evaluate(float time)
		{
			if (keys.Length == 0)
				return 0f;
			if (time <= keys[0].time)
				return keys[0].value;
			Keyframe last = keys[keys.Length - 1];
			if (time >= last.time)
				return last.value;
			for (int i = 0; i < keys.Length - 1; i++)
			{
				Keyframe a = keys[i], b = keys[i + 1];
				if (time > b.time)
					continue;
				float dt = b.time - a.time;
				if (dt <= 0f)
					return b.value;
				float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
				return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
					+ (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
			}
			return last.value;
		}
	}
}
