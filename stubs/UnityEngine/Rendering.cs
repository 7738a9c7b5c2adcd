// Stand-in for the rendering side of UnityEngine (no drawing): Camera with approximate screen/world mapping,
// Renderer/Material/Mesh/Texture as plain data, TextMesh, ParticleSystem.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		/// <summary>The active camera tagged MainCamera, else the first active camera.</summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Object o in Engine.FindAll(typeof(Camera)))
				{
					Camera c = (Camera)o;
					if (!c.enabled)
						continue;
					if (c.gameObject.tag == "MainCamera")
						return c;
					if (first == null)
						first = c;
				}
				// When no enabled camera is tagged MainCamera, this falls back to the first
				// enabled camera. Unity's Camera.main returns null in that case.
				return first;
			}
		}

		/// <summary>Pixels per world unit at the given depth in front of the (perspective) camera.</summary>
		float PixelsPerUnit(float z)
		{
			float d = Math.Max(Math.Abs(z), 0.001f);
			return Screen.height / (2f * d * (float)Math.Tan(fieldOfView * 0.5f * Math.PI / 180.0));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			// Every camera is mapped as a full-screen perspective camera. Unity also applies the
			// viewport rect and orthographic projection.
			float k = PixelsPerUnit(local.z);
			return new Vector3(Screen.width * 0.5f + local.x * k, Screen.height * 0.5f + local.y * k, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float k = PixelsPerUnit(position.z);
			Vector3 local = new Vector3((position.x - Screen.width * 0.5f) / k, (position.y - Screen.height * 0.5f) / k, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Material : Object
	{
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

		public Material() { }

		public Material(Material source)
		{
			if (source != null)
			{
				m_Colors = new Dictionary<string, Color>(source.m_Colors);
				mainTexture = source.mainTexture;
				renderQueue = source.renderQueue;
			}
		}

		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = 2000;

		public void SetColor(string name, Color value) { m_Colors[name] = value; }

		public Color GetColor(string name) { return m_Colors.TryGetValue(name, out Color c) ? c : Color.white; }
	}

	public class Renderer : Component
	{
		Material m_Material;

		/// <summary>
		/// Unity reports whether any camera sees the renderer. Here it is only whether the object
		/// is active.
		/// </summary>
		public bool isVisible { get { return gameObject.activeInHierarchy; } }

		public Material sharedMaterial
		{
			get
			{
				if (m_Material == null)
					m_Material = new Material { name = "Default-Material" };
				return m_Material;
			}
			set { m_Material = value; }
		}

		/// <summary>As in Unity, reading material gives this renderer its own copy once.</summary>
		public Material material
		{
			get
			{
				if (!m_OwnMaterial)
				{
					m_Material = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
					m_OwnMaterial = true;
				}
				return m_Material;
			}
			set
			{
				m_Material = value;
				m_OwnMaterial = true;
			}
		}

		bool m_OwnMaterial;
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D() { }

		public Texture2D(int width, int height) { }

		/// <summary>Answers whether the bytes are a PNG (nothing is drawn, so they are not kept).</summary>
		public bool LoadImage(byte[] data)
		{
			// Only the opening signature bytes are checked, so JPEG data returns false and no size
			// is taken. Unity's LoadImage decodes PNG or JPG into the texture.
			return data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P';
		}
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class ParticleSystem : Component
	{
		public float duration { get; set; } = 1f;
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 1f;
		public float time { get; set; }

		public void Play() { }

		public void Clear() { }

		public void Simulate(float t, bool withChildren, bool restart) { time = t; }
	}
}
