// Stand-in for UnityEngine audio: AudioClip (blank, length 0 unless set), AudioSource (plays silently; isPlaying
// until the clip's length passes, or until Stop when looping), AudioListener.
namespace UnityEngine
{
	public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21 }

	public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }

	public class AudioClip : Object
	{
		public float length { get; set; }
		public AudioDataLoadState loadState { get; set; } = AudioDataLoadState.Loaded;
	}

	public class AudioListener : Behaviour { }

	public class AudioSource : Behaviour
	{
		float m_StartTime = -1f;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float spatialBlend { get; set; }

		public bool isPlaying
		{
			get
			{
				if (m_StartTime < 0f || clip == null || !enabled || !gameObject.activeInHierarchy)
					return false;
				return loop || Time.time - m_StartTime < clip.length;
			}
		}

		public void Play() { m_StartTime = Time.time; }

		public void Stop() { m_StartTime = -1f; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}
}
