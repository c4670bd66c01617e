// Stand-in for iTween (Pixelplacement): the tweens the game starts with iTween.MoveTo, RotateTo
// and the rest, and iTweenEvent from iTween's visual editor. Each call adds an iTween component
// to the target, which animates the transform over frames on scaled game time (Time.deltaTime),
// then sends "oncomplete" and removes itself. Keys are looked up without regard to case; keys
// the stand-in does not know are ignored.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	internal enum Kind { MoveTo, MoveFrom, MoveAdd, RotateTo, RotateAdd, ScaleTo, ShakeRotation }
	enum Loop { None, Loop, PingPong }

	Kind kind;
	Vector3 given;
	bool hasX, hasY, hasZ;
	float time = 1f;
	float delay;
	bool islocal;
	string easetype;
	Loop loop;
	string oncomplete;
	GameObject oncompletetarget;
	object oncompleteparams;
	bool begun, backward, stopped;
	float elapsed;
	Vector3 start, end;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.MoveTo);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.MoveFrom);
	public static void MoveAdd(GameObject target, Hashtable args) => Launch(target, args, Kind.MoveAdd);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.RotateTo);
	public static void RotateAdd(GameObject target, Hashtable args) => Launch(target, args, Kind.RotateAdd);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.ScaleTo);
	public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, Kind.ShakeRotation);

	/// <summary>Stops every iTween on the object where it is.</summary>
	public static void Stop(GameObject target)
	{
		if (target == null) return;
		foreach (iTween t in target.GetComponents<iTween>()) t.Halt();
	}

	/// <summary>The key that gives the whole vector: position, rotation, scale or amount.</summary>
	internal static string VectorKey(Kind kind)
	{
		switch (kind)
		{
			case Kind.MoveTo: case Kind.MoveFrom: return "position";
			case Kind.RotateTo: return "rotation";
			case Kind.ScaleTo: return "scale";
			default: return "amount";
		}
	}

	// Tweens of a group drive the same property; a new one replaces the running ones.
	static int Group(Kind kind)
	{
		switch (kind)
		{
			case Kind.MoveTo: case Kind.MoveFrom: case Kind.MoveAdd: return 0;
			case Kind.RotateTo: case Kind.RotateAdd: return 1;
			case Kind.ScaleTo: return 2;
			default: return 3;
		}
	}

	internal static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null) return;
		Hashtable a = new Hashtable(StringComparer.OrdinalIgnoreCase);
		if (args != null)
		{
			foreach (DictionaryEntry e in args) a[e.Key.ToString()] = e.Value;
		}
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (Group(old.kind) == Group(kind)) old.Halt();
		}

		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		object v = a[VectorKey(kind)];
		if (v is Vector3)
		{
			t.given = (Vector3)v;
			t.hasX = t.hasY = t.hasZ = true;
		}
		if (a.ContainsKey("x")) { t.given.x = Num(a["x"]); t.hasX = true; }
		if (a.ContainsKey("y")) { t.given.y = Num(a["y"]); t.hasY = true; }
		if (a.ContainsKey("z")) { t.given.z = Num(a["z"]); t.hasZ = true; }
		t.time = a.ContainsKey("time") ? Num(a["time"]) : 1f;
		t.delay = a.ContainsKey("delay") ? Num(a["delay"]) : 0f;
		t.islocal = a["islocal"] is bool && (bool)a["islocal"];
		t.easetype = a["easetype"]?.ToString();
		string loop = (a["looptype"]?.ToString() ?? "none").ToLowerInvariant();
		t.loop = loop == "loop" ? Loop.Loop : loop == "pingpong" ? Loop.PingPong : Loop.None;
		t.oncomplete = a["oncomplete"]?.ToString();
		t.oncompletetarget = a["oncompletetarget"] as GameObject;
		t.oncompleteparams = a["oncompleteparams"];
	}

	static float Num(object o) => o == null ? 0f : Convert.ToSingle(o, CultureInfo.InvariantCulture);

	void Halt()
	{
		stopped = true;
		enabled = false;
		Destroy(this);
	}

	void Update()
	{
		if (stopped) return;
		if (!begun)
		{
			if (delay > 0f)
			{
				delay -= Time.deltaTime;
				if (delay > 0f) return;
			}
			begun = true;
			Begin();
		}
		elapsed += Time.deltaTime;
		if (time <= 0f || (loop == Loop.None && elapsed >= time))
		{
			Apply(1f);
			if (loop == Loop.None) Complete();
			return;
		}
		while (elapsed >= time)
		{
			elapsed -= time;
			if (loop == Loop.PingPong) backward = !backward;
		}
		float pct = elapsed / time;
		Apply(backward ? 1f - pct : pct);
	}

	Vector3 Position => islocal ? transform.localPosition : transform.position;
	Vector3 Euler => islocal ? transform.localEulerAngles : transform.eulerAngles;
	Vector3 Given => new Vector3(hasX ? given.x : 0f, hasY ? given.y : 0f, hasZ ? given.z : 0f);
	Vector3 Replace(Vector3 v) => new Vector3(hasX ? given.x : v.x, hasY ? given.y : v.y, hasZ ? given.z : v.z);

	// Angles are read as -180..180, so turning from 338 (that is, -22) to 22 takes the short way.
	static Vector3 Wrap(Vector3 e) => new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z));
	static float Wrap(float a)
	{
		a %= 360f;
		return a > 180f ? a - 360f : (a <= -180f ? a + 360f : a);
	}

	void Begin()
	{
		switch (kind)
		{
			case Kind.MoveTo: start = Position; end = Replace(start); break;
			case Kind.MoveFrom: end = Position; start = Replace(end); break;
			case Kind.MoveAdd: start = Position; end = start + (islocal ? transform.localRotation : transform.rotation) * Given; break;
			case Kind.RotateTo: start = Wrap(Euler); end = Replace(start); break;
			case Kind.RotateAdd: start = Wrap(Euler); end = start + Given; break;
			case Kind.ScaleTo: start = transform.localScale; end = Replace(start); break;
			case Kind.ShakeRotation: start = Euler; end = start; break;
		}
	}

	void Apply(float pct)
	{
		Vector3 v;
		if (kind == Kind.ShakeRotation)
		{
			// Shakes by up to the amount, less as it goes on, and ends where it began.
			float k = 1f - pct;
			Vector3 g = Given;
			v = start + new Vector3(Shake(g.x) * k, Shake(g.y) * k, Shake(g.z) * k);
			if (pct >= 1f) v = start;
		}
		else
		{
			v = pct >= 1f ? end : start + (end - start) * Ease(easetype, pct);
		}
		switch (Group(kind))
		{
			case 0:
				if (islocal) transform.localPosition = v;
				else transform.position = v;
				break;
			case 2: transform.localScale = v; break;
			default:
				if (islocal) transform.localEulerAngles = v;
				else transform.eulerAngles = v;
				break;
		}
	}

	static float Shake(float amount) => UnityEngine.Random.Range(-amount, amount);

	void Complete()
	{
		stopped = true;
		enabled = false;
		if (!string.IsNullOrEmpty(oncomplete))
		{
			GameObject receiver = oncompletetarget != null ? oncompletetarget : gameObject;
			receiver.SendMessage(oncomplete, oncompleteparams, SendMessageOptions.DontRequireReceiver);
		}
		Destroy(this);
	}

	/// <summary>The standard easing curves, from 0 at t 0 to 1 at t 1; unknown names ease out expo.</summary>
	static float Ease(string type, float t)
	{
		switch ((type ?? string.Empty).ToLowerInvariant())
		{
			case "linear": return t;
			case "easeinquad": return t * t;
			case "easeoutquad": return t * (2f - t);
			case "easeinoutquad": return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
			case "easeincubic": return t * t * t;
			case "easeoutcubic": { float u = t - 1f; return u * u * u + 1f; }
			case "easeinoutcubic": { if (t < 0.5f) return 4f * t * t * t; float u = 2f * t - 2f; return 0.5f * u * u * u + 1f; }
			case "easeinquart": return t * t * t * t;
			case "easeoutquart": { float u = t - 1f; return 1f - u * u * u * u; }
			case "easeinoutquart": { if (t < 0.5f) return 8f * t * t * t * t; float u = t - 1f; return 1f - 8f * u * u * u * u; }
			case "easeinexpo": return t <= 0f ? 0f : Pow2(10f * (t - 1f));
			case "easeinoutexpo":
				if (t <= 0f) return 0f;
				if (t >= 1f) return 1f;
				return t < 0.5f ? 0.5f * Pow2(20f * t - 10f) : 1f - 0.5f * Pow2(-20f * t + 10f);
			case "easeoutelastic":
			{
				if (t <= 0f) return 0f;
				if (t >= 1f) return 1f;
				const float p = 0.3f;
				return Pow2(-10f * t) * Mathf.Sin((t - p / 4f) * 2f * Mathf.PI / p) + 1f;
			}
			case "easeoutback":
			{
				const float s = 1.70158f;
				float u = t - 1f;
				return u * u * ((s + 1f) * u + s) + 1f;
			}
			default: return t >= 1f ? 1f : 1f - Pow2(-10f * t);
		}
	}

	static float Pow2(float x) => (float)Math.Pow(2.0, x);
}

/// <summary>
/// A tween set up on the object in the scene (iTween's visual editor), started with Play. vector
/// is the position for MoveTo and MoveFrom, the euler angles for RotateTo, the scale for ScaleTo,
/// and the amount for MoveAdd, RotateAdd and ShakeRotation.
/// </summary>
public class iTweenEvent : MonoBehaviour
{
	public string type = "MoveTo";
	public Vector3 vector;
	public float time = 1f;
	public float delay;
	public bool islocal;
	public string easetype = "linear";
	public string looptype = "none";
	public string oncomplete;
	public GameObject oncompletetarget;

	public void Play()
	{
		iTween.Kind kind;
		if (!Enum.TryParse(type, true, out kind))
		{
			Debug.LogError("iTweenEvent: unknown tween type " + type);
			return;
		}
		Hashtable args = iTween.Hash("time", time, "delay", delay, "islocal", islocal, "easetype", easetype, "looptype", looptype);
		args[iTween.VectorKey(kind)] = vector;
		if (!string.IsNullOrEmpty(oncomplete))
		{
			args["oncomplete"] = oncomplete;
			args["oncompletetarget"] = oncompletetarget != null ? oncompletetarget : gameObject;
		}
		iTween.Launch(gameObject, args, kind);
	}
}
