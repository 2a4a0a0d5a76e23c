// Stand-in for Unity's engine (UnityEngine): camera, colliders, renderers, materials, meshes and audio.
// They hold state only: nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get { return Player.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		// An orthographic camera looking along +z.
		public Ray ScreenPointToRay(Vector3 p)
		{
			// Only the camera's position counts here. Unity also applies the camera's rotation
			// and, for a perspective camera, its field of view.
			Vector3 o = transform.position + new Vector3((p.x / Screen.width * 2 - 1) * halfWidth, (p.y / Screen.height * 2 - 1) * orthographicSize, 0);
			return new Ray(o, new Vector3(0, 0, 1));
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return ScreenPointToRay(p).origin + new Vector3(0, 0, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			return new Vector3((d.x / halfWidth + 1) * Screen.width / 2, (d.y / orthographicSize + 1) * Screen.height / 2, d.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;
	}

	public static class Physics
	{
		// The nearest enabled BoxCollider on an active object that the ray crosses (slab test).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject g in Player.Live())
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if (box == null || !box.enabled) continue;
				// Boxes are treated as axis-aligned, ignoring the object's rotation, which Unity
				// takes into account.
				Vector3 scale = g.transform.lossyScale;
				Vector3 c = g.transform.position + Vector3.Scale(box.center, scale);
				Vector3 h = Vector3.Scale(box.size, scale) / 2;
				float near = 0f, far = float.MaxValue;
				if (!Slab(ray.origin.x, ray.direction.x, c.x, Math.Abs(h.x), ref near, ref far)
					|| !Slab(ray.origin.y, ray.direction.y, c.y, Math.Abs(h.y), ref near, ref far)
					|| !Slab(ray.origin.z, ray.direction.z, c.z, Math.Abs(h.z), ref near, ref far)
					|| near >= best) continue;
				best = near;
				hitInfo.collider = box;
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float o, float d, float c, float h, ref float near, ref float far)
		{
			if (d == 0) return o >= c - h && o <= c + h;
			float t1 = (c - h - o) / d, t2 = (c + h - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		internal bool ownMaterial;
		public Material sharedMaterial = new Material((Shader)null);

		// As in Unity, the first use of material gives this renderer a copy of its own.
		public Material material
		{
			get
			{
				if (!ownMaterial) { sharedMaterial = new Material(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			color = source.color;
			mainTexture = source.mainTexture;
			floats = new Dictionary<string, float>(source.floats);
		}

		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float v; floats.TryGetValue(propertyName, out v); return v; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public Color[] colors;
		public int[] triangles;
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Pause or Stop, even for a clip that isn't looping; in Unity
		/// it turns false once the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { }
	}
}
