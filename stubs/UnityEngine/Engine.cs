// Stand-in for the Unity engine's player loop. Not part of Unity's API: it is what the host
// example (host/) and the tests drive. It keeps the objects of the running scene, runs the
// lifecycle (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), Invoke, coroutines,
// Instantiate, Destroy and scene loads, and delivers the contacts that the host reports. Time moves
// by a fixed step a frame; nothing waits for the wall clock.
#pragma warning disable SYSLIB0050
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameStep = 1f / 60f;

		/// <summary>While true, new GameObjects are prefab assets: they never run their lifecycle.</summary>
		public static bool BuildingPrefabs;
		public static bool QuitRequested;
		/// <summary>Errors and exceptions logged since the last Reset.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static string ActiveScene = string.Empty;
		public static int FrameCount;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		static string pendingScene;
		static int suspend;

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time;
			public float repeat;
		}

		// ---- host-facing API ----

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }
		internal static Object LoadResource(string path)
		{
			Object o;
			return resources.TryGetValue(path, out o) ? o : null;
		}

		/// <summary>Loads a scene now, as the engine does at start.</summary>
		public static void LoadSceneNow(string name)
		{
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go._transform._parent == null && !go.keepOnLoad) DestroyNow(go);
			}
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			ActiveScene = name;
			suspend++;
			try { build(); }
			finally { suspend--; }
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go._transform._parent == null) RefreshActivation(go);
			}
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Runs one frame: Start, Update, Invoke, coroutines, LateUpdate, then destroys and a scene load.</summary>
		public static void Frame()
		{
			FrameCount++;
			Time.deltaTime = FrameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += FrameStep;

			foreach (MonoBehaviour mb in startQueue.ToArray())
			{
				if (mb.destroyed) { startQueue.Remove(mb); continue; }
				if (mb.enabled && mb._gameObject.Live)
				{
					startQueue.Remove(mb);
					mb.started = true;
					object r = CallReturning(mb, "Start", null);
					if (r is IEnumerator e) StartCoroutine(mb, e, "Start");
				}
			}
			RunAll("Update");
			RunInvokes();
			RunCoroutines();
			RunAll("LateUpdate");

			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
			{
				if (d.Value <= Time.time)
				{
					destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			}
			behaviours.RemoveAll(b => b.destroyed);
			objects.RemoveAll(o => o.destroyed);
			Input.EndFrame();
			if (pendingScene != null) LoadSceneNow(pendingScene);
		}

		public static void Frames(int n) { for (int i = 0; i < n && !QuitRequested; i++) Frame(); }
		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end - 1e-4f && !QuitRequested) Frame();
		}

		/// <summary>The physics engine reports that two objects touched (or parted).</summary>
		public static void Contact(GameObject a, GameObject b, bool exit = false)
		{
			Deliver(a, b, exit);
			Deliver(b, a, exit);
		}

		static void Deliver(GameObject self, GameObject other, bool exit)
		{
			if (!self || !self.Live) return;
			Collider col = other.GetComponent<Collider>();
			if (col == null) col = new Collider { _gameObject = other };
			Collision collision = new Collision(other);
			foreach (Component c in self.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				// Every MonoBehaviour on the object gets both the collision message and the
				// trigger message, whatever isTrigger says and even when neither object has a
				// Rigidbody. Unity sends only one kind, chosen by whether a collider is a trigger,
				// and needs a Rigidbody on one side.
				Call(c, exit ? "OnCollisionExit" : "OnCollisionEnter", collision);
				Call(c, exit ? "OnTriggerExit" : "OnTriggerEnter", col);
			}
		}

		/// <summary>Clears the world, the registries and the stand-ins' state, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) { go.destroyed = true; }
			objects.Clear(); behaviours.Clear(); startQueue.Clear(); invokes.Clear(); coroutines.Clear();
			destroyQueue.Clear(); scenes.Clear(); resources.Clear(); Errors.Clear();
			pendingScene = null; suspend = 0; BuildingPrefabs = false; QuitRequested = false;
			ActiveScene = string.Empty; FrameCount = 0;
			Time.time = 0; Time.deltaTime = 0; Time.unscaledTime = 0; Time.timeScale = 1f;
			Input.Reset();
			PlayerPrefs.Reload();
			TouchScreenKeyboard.current = null;
			UnityEngine.Purchasing.StoreStandIn.Reset();
			GoogleMobileAds.Api.AdsStandIn.Reset();
		}

		/// <summary>Live objects, for the host's screen listing.</summary>
		public static IEnumerable<GameObject> Roots => objects.Where(o => !o.destroyed && o._transform._parent == null).ToArray();

		// ---- object bookkeeping ----

		internal static void Register(GameObject go)
		{
			if (go.isPrefab) return;
			objects.Add(go);
			go.wasActive = suspend == 0 && go.Live;
		}

		internal static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			bool rooted = name.StartsWith("/");
			foreach (GameObject go in objects)
			{
				if (go.destroyed || go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
				Transform t = go._transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0; i--)
				{
					t = t._parent;
					if (t == null || t.gameObject.name != parts[i]) { ok = false; break; }
				}
				if (ok && rooted && t._parent != null) ok = false;
				if (ok) return go;
			}
			return null;
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || suspend > 0 || !c._gameObject.Live) return;
			Awake(mb);
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			behaviours.Add(mb);
			startQueue.Add(mb);
			Call(mb, "Awake", null);
			if (!mb.destroyed && mb.enabled && mb._gameObject.Live)
			{
				mb.onEnableCalled = true;
				Call(mb, "OnEnable", null);
			}
		}

		internal static void Reparented(GameObject go) { RefreshActivation(go); }

		/// <summary>Runs Awake/OnEnable or OnDisable where a subtree's activity changed.</summary>
		internal static void RefreshActivation(GameObject go)
		{
			if (suspend > 0 || go.isPrefab || go.destroyed) return;
			bool now = go.Live;
			if (now && !go.wasActive)
			{
				go.wasActive = true;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed) continue;
					if (!mb.awoken) Awake(mb);
					else if (mb.enabled && !mb.onEnableCalled)
					{
						mb.onEnableCalled = true;
						Call(mb, "OnEnable", null);
					}
				}
			}
			else if (!now && go.wasActive)
			{
				go.wasActive = false;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.awoken) continue;
					StopCoroutines(mb, null);
					if (mb.onEnableCalled)
					{
						mb.onEnableCalled = false;
						Call(mb, "OnDisable", null);
					}
				}
			}
			foreach (Transform child in go._transform._children.ToArray()) RefreshActivation(child.gameObject);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !mb.awoken || !mb._gameObject.Live) return;
			if (b.enabled && !mb.onEnableCalled) { mb.onEnableCalled = true; Call(mb, "OnEnable", null); }
			else if (!b.enabled && mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable", null); }
		}

		internal static void KeepOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?._gameObject;
			if (go != null) go._transform.root.gameObject.keepOnLoad = true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.isPrefab) { Debug.LogError("Destroying assets is not permitted to avoid data loss."); return; }
				foreach (Transform child in go._transform._children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c);
				go.destroyed = true;
				if (go._transform._parent != null) go._transform._parent._children.Remove(go._transform);
				return;
			}
			Component comp = obj as Component;
			if (comp != null && !(comp is Transform))
			{
				DestroyComponent(comp);
				comp._gameObject.components.Remove(comp);
			}
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.awoken)
			{
				if (mb.onEnableCalled) { mb.onEnableCalled = false; Call(mb, "OnDisable", null); }
				Call(mb, "OnDestroy", null);
			}
			c.destroyed = true;
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (ReferenceEquals(original, null) || original.destroyed)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject src = original as GameObject ?? ((Component)original)._gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root;
			suspend++;
			try
			{
				root = CloneTree(src, null, map, pairs);
				foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
				root.name = src.name + "(Clone)";
				if (parent != null) root._transform.SetParent(parent, false);
				if (position.HasValue) root._transform.position = position.Value;
				if (rotation.HasValue) root._transform.rotation = rotation.Value;
			}
			finally { suspend--; }
			RefreshActivation(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.layer = src.layer;
			go._activeSelf = src._activeSelf;
			go._transform._localPosition = src._transform._localPosition;
			go._transform._localRotation = src._transform._localRotation;
			go._transform._localScale = src._transform._localScale;
			if (parent != null)
			{
				go._transform._parent = parent;
				parent._children.Add(go._transform);
			}
			map[src] = go;
			map[src._transform] = go._transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy._gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (Transform child in src._transform._children)
			{
				if (!child.destroyed) CloneTree(child.gameObject, go._transform, map, pairs);
			}
			return go;
		}

		static readonly Assembly engineAssembly = typeof(Engine).Assembly;

		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool engineType = t.Assembly == engineAssembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (!engineType && ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || !Serializable(f.FieldType))) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			// A struct field whose type comes from the game's own code is skipped, so it stays at
			// its default in the clone. Unity's Instantiate copies such a field when the struct is
			// marked [Serializable].
			if (t.IsValueType) return t.Assembly == engineAssembly;
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsClass && !t.IsAbstract && t.GetCustomAttribute<SerializableAttribute>() != null;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			// A null field stays null in the clone, including a field of a [Serializable] class.
			// Unity's Instantiate would give that field a new instance.
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			if (v is Array arr)
			{
				Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map), i);
				return copy;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) list.Add(CopyValue(e, map));
				return list;
			}
			if (t.GetCustomAttribute<SerializableAttribute>() != null && t.GetConstructor(Type.EmptyTypes) != null)
			{
				object copy = Activator.CreateInstance(t);
				CopyFields(v, copy, map);
				return copy;
			}
			return v;
		}

		// ---- messages and reflection ----

		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			string key = type.FullName + ":" + name + ":" + (value == null ? "-" : value.GetType().FullName);
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			MethodInfo zero = null, one = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && zero == null) zero = m;
					else if (ps.Length == 1 && one == null && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
			}
			found = value != null ? (one ?? zero) : (zero ?? one);
			methodCache[key] = found;
			return found;
		}

		/// <summary>Calls a method by name if the component has it; exceptions are logged as Unity does.</summary>
		internal static bool Call(Component target, string name, object value)
		{
			return CallReturning(target, name, value) != NotFound;
		}

		static readonly object NotFound = new object();

		static object CallReturning(Component target, string name, object value)
		{
			MethodInfo m = FindMethod(target.GetType(), name, value);
			if (m == null) return NotFound;
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				Type pt = m.GetParameters()[0].ParameterType;
				args = new object[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
			}
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogException(ex.InnerException ?? ex);
				return null;
			}
		}

		static void RunAll(string method)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.destroyed || !mb.started || !mb.enabled || !mb._gameObject.Live) continue;
				Call(mb, method, null);
			}
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, time = Time.time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			return invokes.Any(i => ReferenceEquals(i.target, target) && i.method == method);
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in invokes.OrderBy(i => i.time).ToArray())
			{
				if (!invokes.Contains(inv) || inv.time > Time.time) continue;
				if (inv.target.destroyed) { invokes.Remove(inv); continue; }
				if (inv.repeat > 0) inv.time += inv.repeat;
				else invokes.Remove(inv);
				if (!Call(inv.target, inv.method, null))
				{
					Debug.LogError("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
				}
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner._gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, name = name };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in coroutines)
			{
				if (ReferenceEquals(c.owner, owner) && (name == null || c.name == name)) c.done = true;
			}
		}

		internal static void StopCoroutine(Coroutine c) { if (c != null) c.done = true; }

		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception ex)
				{
					Debug.LogException(ex);
					c.done = true;
					return;
				}
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.wait = y;
				c.resumeFrame = FrameCount + 1;
				if (y is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			object y = c.wait;
			if (y is WaitForSeconds) return Time.time >= c.waitUntil - 1e-5f;
			if (y is Coroutine child) return child.done;
			if (y is AsyncOperation op) return op.isDone;
			// WaitForEndOfFrame, like null or any other unrecognised yield, resumes in the next
			// frame's coroutine pass. Unity resumes it at the end of the same frame, after
			// rendering.
			return FrameCount >= c.resumeFrame;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed) { c.done = true; coroutines.Remove(c); continue; }
				if (Ready(c)) Advance(c);
				if (c.done) coroutines.Remove(c);
			}
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal float waitUntil;
		internal int resumeFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal int doneFrame;
		public virtual bool isDone => Engine.FrameCount >= doneFrame;
		/// <summary>
		/// Progress jumps straight from 0 to 1. Unity reports values in between while an operation
		/// is loading.
		/// </summary>
		public float progress => isDone ? 1f : 0f;
	}

	public class ResourceRequest : AsyncOperation
	{
		internal Object _asset;
		public Object asset => _asset;
	}
}
