// Stand-in for UnityEngine.WWW and WWWForm: file:// reads the file; http(s) goes through HttpClient on a
// background task, but only to this machine (127.0.0.1 / localhost): a request for another host goes to the server
// that PROGRAM_SERVER names, with its path, query and form (as a hosts file would point that host here); without
// it, other hosts answer the error Unity gives when the host cannot be resolved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		Task m_Task;
		byte[] m_Bytes;
		string m_Error;
		string m_Url;

		public WWW(string url) : this(url, (WWWForm)null) { }

		public WWW(string url, WWWForm form)
		{
			m_Url = url;
			m_Task = Task.Run(() => Fetch(url, form));
		}

		void Fetch(string url, WWWForm form)
		{
			try
			{
				if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				{
					string path = "/" + url.Substring(5).TrimStart('/');
					if (Path.DirectorySeparatorChar == '\\')
						path = path.Substring(1);
					if (!File.Exists(path))
					{
						m_Error = "Couldn't open file " + path;
						return;
					}
					m_Bytes = File.ReadAllBytes(path);
					return;
				}
				Uri uri = new Uri(url);
				if (!uri.IsLoopback && !string.IsNullOrEmpty(Application.s_Server))
					uri = new Uri(new Uri(Application.s_Server), uri.PathAndQuery);
				if (!uri.IsLoopback)
				{
					m_Error = "Cannot resolve destination host";
					return;
				}
				HttpResponseMessage r = form == null ? s_Client.GetAsync(uri).Result : s_Client.PostAsync(uri, new FormUrlEncodedContent(form.m_Fields)).Result;
				m_Bytes = r.Content.ReadAsByteArrayAsync().Result;
				if (!r.IsSuccessStatusCode)
					m_Error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e)
			{
				m_Error = (e.InnerException ?? e).Message;
			}
		}

		public override bool keepWaiting { get { return !isDone; } }

		/// <summary>Asked, a request waits for its answer (from this machine only), so runs repeat frame by frame.</summary>
		public bool isDone { get { m_Task.Wait(); return true; } }

		public string error { get { return isDone ? m_Error : null; } }

		public byte[] bytes { get { return isDone && m_Bytes != null ? m_Bytes : new byte[0]; } }

		public string text { get { return TextAsset.Decode(bytes); } }

		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(2, 2);
				t.LoadImage(bytes);
				return t;
			}
		}

		public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) { return new AudioClip { name = Path.GetFileNameWithoutExtension(m_Url) }; }

		public void Dispose() { }
	}
}
