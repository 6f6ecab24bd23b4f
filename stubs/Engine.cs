// Stand-in for Unity's camera, physics, rendering, input, screen and sound: plain, with no device behind it.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A perspective camera with a vertical field of view of 60, looking along its forward axis.</summary>
	public class Camera : Behaviour
	{
		private static readonly float tanHalfView = (float)Math.Tan(Math.PI / 6);

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault();
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 pos)
		{
			Vector3 local = new Vector3(ToView(pos.x, Screen.width), ToView(pos.y, Screen.height), 1f);
			return new Ray(transform.position, transform.rotation * local.normalized);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float scale = Screen.height / 2f / (local.z * tanHalfView);
			return new Vector3(Screen.width / 2f + local.x * scale, Screen.height / 2f + local.y * scale, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 local = new Vector3(ToView(position.x, Screen.width) * position.z, ToView(position.y, Screen.height) * position.z, position.z);
			return transform.position + transform.rotation * local;
		}

		private static float ToView(float pixel, int size)
		{
			return (pixel - size / 2f) / (Screen.height / 2f) * tanHalfView;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public class Collider : Component
	{
		/// <summary>Distance along the ray to the collider, or -1 when the ray misses it or starts inside it.</summary>
		internal virtual float Hit(Ray ray) { return -1; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

		internal override float Hit(Ray ray)
		{
			Quaternion back = Quaternion.Inverse(transform.rotation);
			Vector3 o = back * (ray.origin - transform.position) - center;
			Vector3 d = back * ray.direction;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, half = { Math.Abs(size.x) / 2, Math.Abs(size.y) / 2, Math.Abs(size.z) / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (Math.Abs(os[i]) > half[i]) { return -1; }
					continue;
				}
				float t1 = (-half[i] - os[i]) / ds[i], t2 = (half[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	/// <summary>A sphere around the object's position plus its rotated center; the scale is left out, as the box leaves it.</summary>
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override float Hit(Ray ray)
		{
			Vector3 o = ray.origin - (transform.position + transform.rotation * center), d = ray.direction;
			float b = o.x * d.x + o.y * d.y + o.z * d.z, c = o.x * o.x + o.y * o.y + o.z * o.z - radius * radius;
			if (c <= 0 || b > 0 || b * b < c) { return -1; }
			return -b - (float)Math.Sqrt(b * b - c);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest active collider, box or sphere, that the ray meets within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (GameObject go in GameObject.scene.Where(g => g.activeInHierarchy).ToArray())
			{
				foreach (Collider collider in go.components.OfType<Collider>())
				{
					float t = collider.Hit(ray);
					if (t >= 0 && t <= best)
					{
						best = t;
						hitInfo.collider = collider;
					}
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public static class ImageConversion
	{
		private static readonly byte[] pngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

		/// <summary>Takes the size from a PNG's header; false for data that is not PNG.</summary>
		public static bool LoadImage(Texture2D tex, byte[] data)
		{
			// Reads only the size from a PNG header and loads no pixels. JPG data gives false
			// here, unlike Unity, which decodes PNG and JPG.
			if (data == null || data.Length < 24 || !data.Take(8).SequenceEqual(pngSignature)) { return false; }
			tex.width = BigEndian(data, 16);
			tex.height = BigEndian(data, 20);
			return true;
		}

		private static int BigEndian(byte[] data, int at)
		{
			return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
		}
	}

	public class Material
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();

		internal override Component CopyTo(GameObject owner)
		{
			Renderer copy = (Renderer)base.CopyTo(owner);
			copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	/// <summary>The mouse. The host moves the pointer and presses and releases the buttons.</summary>
	public static class Input
	{
		private static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		private static Vector3 lastFramePosition;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }

		/// <summary>"Mouse X" and "Mouse Y": the pointer's move since the last frame, times 0.1.</summary>
		public static float GetAxis(string axisName)
		{
			Vector3 move = mousePosition - lastFramePosition;
			if (axisName == "Mouse X") { return move.x * 0.1f; }
			if (axisName == "Mouse Y") { return move.y * 0.1f; }
			throw new ArgumentException("Input Axis " + axisName + " is not set up.");
		}

		public static void MovePointer(float x, float y) { mousePosition = new Vector3(x, y, 0f); }

		public static void PressButton(int button)
		{
			held[button] = true;
			down[button] = true;
		}

		public static void ReleaseButton(int button)
		{
			held[button] = false;
			up[button] = true;
		}

		internal static void EndFrame()
		{
			Array.Clear(down, 0, 3);
			Array.Clear(up, 0, 3);
			lastFramePosition = mousePosition;
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 600;

		/// <summary>
		/// Ignores the fullscreen argument and only stores the size, unlike Unity, which also
		/// changes the display mode.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Only stored here; nothing paces frames by it, unlike Unity.
		/// </summary>
		public static int targetFrameRate { get; set; }
	}

	public static class Time
	{
		/// <summary>
		/// Always 1/30 here, unlike Unity, which gives the measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 30f; } }
	}

	/// <summary>The system clipboard, kept in memory.</summary>
	public class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
	}

	public class AudioClip : Object
	{
	}

	/// <summary>No sound device here: it only keeps the last clip.</summary>
	public class AudioSource : Behaviour
	{
		internal AudioClip lastClip;

		public void PlayOneShot(AudioClip clip) { lastClip = clip; }
	}
}
