// Stand-in for Unity's built-in components. Physics is not simulated: Rigidbody, colliders and
// PhysicMaterial hold their values; Physics.Raycast tests rays against BoxColliders. Rendering is
// not rebuilt: cameras project, materials, lights, particles and audio hold values and say what
// they do in the log; Texture2D writes and reads real (blank) PNG files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	[Flags] public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1f;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public Vector3 centerOfMass;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => Push(force, mode);
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => Push(transform.rotation * force, mode);
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => Twist(torque, mode);
		public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => Twist(transform.rotation * torque, mode);
		public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddRelativeForce(new Vector3(x, y, z), mode);
		public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddTorque(new Vector3(x, y, z), mode);
		public void AddRelativeTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddRelativeTorque(new Vector3(x, y, z), mode);

		// Impulses change the held velocity at once; continuous forces act over the frame.
		float Scale(ForceMode mode) => mode == ForceMode.Impulse ? 1f / mass : mode == ForceMode.VelocityChange ? 1f : mode == ForceMode.Force ? Time.deltaTime / mass : Time.deltaTime;
		/// <summary>
		/// Unity applies an added force during the next physics step and scales it by the fixed
		/// timestep. Here the held velocity changes during the call, and Force mode uses
		/// Time.deltaTime.
		/// </summary>
		void Push(Vector3 f, ForceMode mode) { if (!isKinematic) velocity += f * Scale(mode); }
		void Twist(Vector3 t, ForceMode mode) { if (!isKinematic) angularVelocity += t * Scale(mode); }
	}

	public class PhysicMaterial : Object
	{
		public float bounciness;
		public float dynamicFriction = 0.6f;
		public float staticFriction = 0.6f;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public PhysicMaterial material;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
	}

	public class MeshCollider : Collider { }

	public class Collision
	{
		readonly GameObject other;
		public Collision(GameObject other) { this.other = other; }
		public GameObject gameObject => other;
		public Transform transform => other.transform;
		public Collider collider => other.GetComponent<Collider>();
		public Rigidbody rigidbody => other.GetComponent<Rigidbody>();
		/// <summary>The other body's held velocity, as no contact speed is simulated.</summary>
		public Vector3 relativeVelocity { get { Rigidbody rb = rigidbody; return rb != null ? rb.velocity : Vector3.zero; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform => collider != null ? collider.transform : null;
	}

	public static class Physics
	{
		/// <summary>Tests the ray against the box of every active, enabled BoxCollider on the mask's layers.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			Vector3 dir = direction.normalized;
			foreach (GameObject root in Engine.Roots)
			{
				foreach (BoxCollider box in root.GetComponentsInChildren<BoxCollider>())
				{
					if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
					float d;
					if (HitBox(box, origin, dir, out d) && d <= maxDistance && (!found || d < hitInfo.distance))
					{
						found = true;
						hitInfo = new RaycastHit { point = origin + dir * d, distance = d, collider = box };
					}
				}
			}
			return found;
		}

		static bool HitBox(BoxCollider box, Vector3 origin, Vector3 dir, out float distance)
		{
			distance = 0f;
			Transform t = box.transform;
			Vector3 o = t.InverseTransformPoint(origin);
			Vector3 e = t.InverseTransformPoint(origin + dir);
			Vector3 d = e - o;
			Vector3 min = box.center - box.size * 0.5f, max = box.center + box.size * 0.5f;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (os[i] < mins[i] - 1e-4f || os[i] > maxs[i] + 1e-4f) return false;
					continue;
				}
				float a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
				tmin = Math.Max(tmin, Math.Min(a, b));
				tmax = Math.Min(tmax, Math.Max(a, b));
			}
			if (tmax < tmin || tmax < 0) return false;
			// d spans one world unit of the ray, so the parameter is the world distance.
			distance = Math.Max(tmin, 0f);
			return true;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		/// <summary>
		/// Only color and name are copied. Unity's copy constructor also copies the shader and
		/// every material property.
		/// </summary>
		public Material(Material source) { color = source.color; name = source.name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		[NonSerialized] Material instance;
		/// <summary>Each renderer gets its own copy of the shared material on first use, as in Unity.</summary>
		public Material material
		{
			get
			{
				if (instance == null) instance = sharedMaterial != null ? new Material(sharedMaterial) : new Material();
				return instance;
			}
			set { instance = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public LightShadows shadows = LightShadows.Soft;
		public float shadowBias = 0.05f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		Rect PixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
		float Aspect { get { Rect p = PixelRect; return p.height > 0 ? p.width / p.height : 1f; } }
		float HalfHeight(float depth) => orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float h = HalfHeight(p.z), w = h * Aspect;
			Rect pr = PixelRect;
			return new Vector3(pr.x + (p.x / w + 1f) * 0.5f * pr.width, pr.y + (p.y / h + 1f) * 0.5f * pr.height, p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			Rect pr = PixelRect;
			float nx = (screen.x - pr.x) / pr.width * 2f - 1f, ny = (screen.y - pr.y) / pr.height * 2f - 1f;
			float h = HalfHeight(screen.z), w = h * Aspect;
			return transform.position + transform.rotation * new Vector3(nx * w, ny * h, screen.z);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			if (orthographic)
			{
				Vector3 o = ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane));
				return new Ray(o, transform.forward);
			}
			Vector3 near = ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public static class AudioSettings
	{
		/// <summary>
		/// Unity's dspTime is the audio system's own clock. Here it is the frame-stepped unscaled
		/// game time.
		/// </summary>
		public static double dspTime => Time.unscaledTime;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		public float volume = 1f;
		public float spatialBlend;
		[NonSerialized] float startTime = float.NegativeInfinity;
		[NonSerialized] bool playing;

		public bool isPlaying => playing && (loop || clip == null || Time.time < startTime + clip.length);
		public void Play() { Begin(Time.time, "Play"); }
		/// <summary>
		/// The clip counts as playing from this call, and the scheduled time only moves the point
		/// where isPlaying turns false, measured against the scaled Time.time. Unity stays silent
		/// until the audio clock reaches the scheduled time.
		/// </summary>
		public void PlayScheduled(double time) { Begin((float)time, "PlayScheduled"); }
		public void Stop()
		{
			if (playing) Debug.Log("[audio] " + name + ": Stop " + (clip != null ? clip.name : "-"));
			playing = false;
		}
		public void PlayOneShot(AudioClip oneShot)
		{
			Debug.Log("[audio] " + name + ": PlayOneShot " + (oneShot != null ? oneShot.name : "-") + " pitch " + pitch);
		}
		void Begin(float at, string how)
		{
			startTime = at;
			playing = true;
			Debug.Log("[audio] " + name + ": " + how + " " + (clip != null ? clip.name : "-") + (loop ? " (loop)" : string.Empty));
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 1f;
		[NonSerialized] float startTime = float.NegativeInfinity;
		public bool isPlaying => Time.time < startTime + duration;
		public void Play()
		{
			startTime = Time.time;
			Debug.Log("[particles] " + name + ": Play");
		}
		public void Stop() { startTime = float.NegativeInfinity; }
	}

	public enum FontStyle { Normal, Bold }

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	/// <summary>A texture of blank pixels; PNG files are real, so sizes survive a save and a load.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		/// <summary>
		/// Both methods do nothing, so the texture never takes pixels from the screen. In Unity,
		/// ReadPixels copies the screen region into the texture and Apply uploads the changes.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			for (int y = 0; y < height; y++)
			{
				raw.WriteByte(0);
				raw.Write(new byte[width * 3], 0, width * 3);
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) { raw.Position = 0; raw.CopyTo(zs); }
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			WriteInt(ihdr, 0, width);
			WriteInt(ihdr, 4, height);
			ihdr[8] = 8; ihdr[9] = 2;
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		public bool LoadImage(byte[] data)
		{
			// Only the first two signature bytes are checked, and only the width and height are
			// read, from the IHDR fields at bytes 16 and 20; no pixels are decoded. Unity decodes
			// a whole PNG or JPG into the texture, so JPG data loads in Unity but gives false
			// here.
			if (data == null || data.Length < 24 || data[0] != 137 || data[1] != 80) return false;
			width = ReadInt(data, 16);
			height = ReadInt(data, 20);
			return true;
		}

		static void WriteInt(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
		static int ReadInt(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] len = new byte[4];
			WriteInt(len, 0, data.Length);
			s.Write(len, 0, 4);
			byte[] body = new byte[4 + data.Length];
			for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
			Array.Copy(data, 0, body, 4, data.Length);
			s.Write(body, 0, body.Length);
			byte[] crc = new byte[4];
			WriteInt(crc, 0, (int)Crc(body));
			s.Write(crc, 0, 4);
		}

		static uint Crc(byte[] data)
		{
			uint c = 0xFFFFFFFF;
			foreach (byte b in data)
			{
				c ^= b;
				for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
			}
			return c ^ 0xFFFFFFFF;
		}
	}
}
