// Stand-in for the Unity engine (UnityEngine), which is not available here: the player loop.
// Holds the scene's objects, sends the messages (Awake, Main, Start, FixedUpdate, Update, OnGUI,
// OnTriggerEnter/Exit), runs coroutines on the game clock, destroys at frame end and loads scenes
// through the host's builder. The host (host/) and the tests drive it with Step().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { internal Engine.Routine routine; }

	public static class Engine
	{
		public sealed class Routine
		{
			internal MonoBehaviour owner; internal IEnumerator e; internal object wait;
			internal double resumeAt; internal bool done; internal long frame;
		}

		static List<GameObject> scene = new List<GameObject>();
		static List<Component> pendingAwake = new List<Component>();
		static List<Routine> routines = new List<Routine>();
		static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
		static string pendingLevel;
		internal static bool Loading, BuildingPrefab;
		internal static long frame;
		internal static double time;

		/// <summary>Seconds of game time one frame takes, before Time.timeScale.</summary>
		public static float FixedStep = 1f / 30f;
		/// <summary>Builds the named scene's objects, as Unity's scene file would.</summary>
		public static Action<string> SceneBuilder = delegate { };
		/// <summary>Receives each Debug.Log line (and errors, prefixed).</summary>
		public static Action<string> Log = Console.WriteLine;
		public static readonly List<string> Errors = new List<string>();
		public static long FrameCount { get { return frame; } }

		/// <summary>Forgets every object, routine and pending load, and resets the clock.</summary>
		public static void Reset()
		{
			foreach (GameObject g in scene) g.destroyed = true;
			scene = new List<GameObject>(); pendingAwake = new List<Component>(); routines = new List<Routine>();
			doomed = new List<KeyValuePair<Object, double>>(); pendingLevel = null; Errors.Clear();
			frame = 0; time = 0; Time.timeScale = 1f; Time.deltaTime = 0f;
			Application.loadedLevelName = null; GUI.Reset(); Input.Reset(); Physics.Reset();
		}

		/// <summary>Builds the objects made in <paramref name="build"/> as a prefab asset: not in the scene, no messages.</summary>
		public static GameObject Prefab(Func<GameObject> build)
		{
			bool was = BuildingPrefab; BuildingPrefab = true;
			try { return build(); } finally { BuildingPrefab = was; }
		}

		internal static void Register(GameObject g) { if (!g.isAsset) scene.Add(g); }
		internal static IEnumerable<GameObject> Live() { return scene.Where(g => !g.destroyed).ToArray(); }
		internal static IEnumerable<MonoBehaviour> Behaviours()
		{
			return scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToArray();
		}
		public static IEnumerable<T> FindAll<T>() where T : Component
		{
			return scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<T>()).Where(c => !c.destroyed).ToArray();
		}

		internal static void Created(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || c.go.isAsset) return;
			if (Loading) pendingAwake.Add(c); else Awaken(b);
		}

		static void Awaken(MonoBehaviour b)
		{
			if (b.awoken || b.destroyed) return;
			b.awoken = true;
			Invoke(b, "Awake", null, false);
			Invoke(b, "Main", null, false);
		}

		// ---- messages -------------------------------------------------------------------------
		internal static bool Invoke(MonoBehaviour target, string name, object[] args, bool viaSendMessage)
		{
			Type type = target.GetType();
			string key = type.FullName + ":" + name;
			MethodInfo[] found;
			if (!methods.TryGetValue(key, out found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
				methods[key] = found = list.ToArray();
			}
			if (found.Length == 0) return false;
			int want = args == null ? 0 : 1;
			MethodInfo m0 = found.FirstOrDefault(m => m.GetParameters().Length == want) ?? found[0];
			object[] call = m0.GetParameters().Length == 0 ? null : (args ?? new object[] { null });
			try
			{
				object r = m0.Invoke(target, call);
				if (r is IEnumerator) StartRoutine(target, (IEnumerator)r);
			}
			catch (TargetInvocationException ex) { Report(ex.InnerException ?? ex); }
			catch (ArgumentException ex) { Report(ex); }
			return true;
		}

		internal static void Report(Exception ex)
		{
			string line = ex.GetType().Name + ": " + ex.Message + " " + (ex.StackTrace ?? "").Split('\n').FirstOrDefault(s => s.Contains(" in ") || s.Contains("at "))?.Trim();
			// A repeated error line is logged only once but still added to Errors, unlike Unity,
			// which logs every exception.
			if (!Errors.Contains(line)) Log("ERROR " + line);
			Errors.Add(line);
		}

		// ---- coroutines -----------------------------------------------------------------------
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner, e = e, frame = frame };
			routines.Add(r);
			Advance(r);
			return new Coroutine { routine = r };
		}

		static void Advance(Routine r)
		{
			r.frame = frame;
			bool more;
			try { more = r.e.MoveNext(); }
			catch (Exception ex) { Report(ex); more = false; }
			if (!more) { r.done = true; return; }
			object y = r.e.Current;
			if (y is IEnumerator) y = StartRoutine(r.owner, (IEnumerator)y);
			r.wait = y;
			if (y is WaitForSeconds) r.resumeAt = time + ((WaitForSeconds)y).seconds - 1e-6;
		}

		static void ResumeRoutines(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.done || r.frame == frame && !endOfFrame) continue;
				if (!r.owner || !r.owner.gameObject) { r.done = true; continue; }
				object w = r.wait;
				bool ready = endOfFrame ? w is WaitForEndOfFrame
					: w is WaitForSeconds ? time >= r.resumeAt
					: w is Coroutine ? ((Coroutine)w).routine.done
					: !(w is WaitForEndOfFrame);
				if (ready) Advance(r);
			}
			routines.RemoveAll(r => r.done);
		}

		// ---- the frame ------------------------------------------------------------------------
		/// <summary>Runs one frame of the player loop.</summary>
		public static void Step()
		{
			frame++;
			Time.deltaTime = FixedStep * Time.timeScale;
			time += Time.deltaTime;
			// Objects made by a Start also start before the physics step, as in Unity.
			for (MonoBehaviour[] due; (due = Behaviours().Where(b => b.awoken && !b.started && b.enabled).ToArray()).Length > 0; )
				foreach (MonoBehaviour b in due) if (!b.started && !b.destroyed) { b.started = true; Invoke(b, "Start", null, false); }
			// FixedUpdate runs exactly once per frame here, unlike Unity, which runs it on its own
			// fixed clock, zero or several times per frame.
			foreach (MonoBehaviour b in Behaviours()) if (b.enabled && b.started && !b.destroyed) Invoke(b, "FixedUpdate", null, false);
			Physics.Simulate();
			foreach (MonoBehaviour b in Behaviours()) if (b.enabled && b.started && !b.destroyed) Invoke(b, "Update", null, false);
			ResumeRoutines(false);
			foreach (MonoBehaviour b in Behaviours()) if (b.enabled && b.started && !b.destroyed) Invoke(b, "LateUpdate", null, false);
			GUI.BeginFrame();
			// OnGUI is called once per frame here, unlike Unity, which calls it at least twice per
			// frame (layout and repaint events).
			foreach (MonoBehaviour b in Behaviours()) if (b.enabled && b.started && !b.destroyed) { GUI.BeginBehaviour(b.GetType().Name); Invoke(b, "OnGUI", null, false); }
			GUI.EndFrame();
			ResumeRoutines(true);
			DestroyDue();
			Input.EndFrame();
			if (pendingLevel != null) { string name = pendingLevel; pendingLevel = null; LoadNow(name); }
		}

		/// <summary>Runs frames until <paramref name="seconds"/> of game time have passed.</summary>
		public static void Run(float seconds)
		{
			double end = time + seconds - 1e-6;
			int guard = 0;
			while (time < end && guard++ < 1000000) Step();
		}

		internal static void RequestLoad(string name) { pendingLevel = name; }

		/// <summary>Loads a scene at once: what Application.LoadLevel does at the end of a frame.</summary>
		public static void LoadNow(string name)
		{
			foreach (GameObject g in scene.ToArray())
				if (!g.destroyed && !g.transform.root.gameObject.keepOnLoad) DestroyNow(g);
			scene.RemoveAll(g => g.destroyed);
			Application.loadedLevelName = name;
			Log("[scene] " + name);
			Loading = true;
			try { SceneBuilder(name); }
			finally { Loading = false; }
			List<Component> awake = pendingAwake; pendingAwake = new List<Component>();
			foreach (Component c in awake) Awaken((MonoBehaviour)c);
		}

		// ---- destroy and clone ----------------------------------------------------------------
		internal static void ScheduleDestroy(Object obj, float t) { doomed.Add(new KeyValuePair<Object, double>(obj, time + t)); }

		static void DestroyDue()
		{
			var due = doomed.Where(d => d.Value <= time + 1e-6).ToList();
			if (due.Count == 0) return;
			doomed = doomed.Except(due).ToList();
			foreach (var d in due)
			{
				if (d.Key is GameObject) DestroyNow((GameObject)d.Key);
				else if (d.Key is Component && !(d.Key is Transform)) { Component c = (Component)d.Key; c.destroyed = true; c.go.components.Remove(c); }
				else d.Key.destroyed = true;
			}
			scene.RemoveAll(g => g.destroyed);
		}

		static void DestroyNow(GameObject g)
		{
			foreach (Transform t in g.transform.SelfAndDescendants().ToList())
			{
				t.go.destroyed = true;
				foreach (Component c in t.go.components) c.destroyed = true;
			}
			if (g.transform._parent != null) g.transform._parent.children.Remove(g.transform);
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			// An original that is neither a GameObject nor a Component is returned itself, unlike
			// Unity, which instantiates a copy of it.
			if (src == null) return original;
			var map = new Dictionary<object, object>();
			var made = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CloneTree(src, null, map, made);
			copy.name = src.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			foreach (var pair in made) CopyFields(pair.Key, pair.Value, map);
			foreach (var pair in made) Created(pair.Value);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> made)
		{
			GameObject g = new GameObject(src.name, false);
			g.tag = src.tag; g.layer = src.layer;
			map[src] = g; map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			if (parent != null) { g.transform._parent = parent; parent.children.Add(g.transform); }
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = c.GetType().Assembly == typeof(Engine).Assembly ? c.CloneShallow() : (Component)Activator.CreateInstance(c.GetType());
				n.go = g; n.destroyed = false;
				if (n is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
				if (n is MonoBehaviour) { MonoBehaviour m = (MonoBehaviour)n; m.awoken = m.started = false; }
				map[c] = n;
				g.components.Add(n);
				made.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in src.transform.children.ToList())
				if (!child.go.destroyed) CloneTree(child.go, g.transform, map, made);
			return g;
		}

		// Unity copies what it serializes: the public fields (and [SerializeField] ones); references
		// into the copied hierarchy point at the copies, arrays, lists and [Serializable] rows are copied.
		static void CopyFields(Component src, Component c, Dictionary<object, object> map)
		{
			if (c.GetType().Assembly == typeof(Engine).Assembly)
			{
				if (c is IClonedComponent) ((IClonedComponent)c).Fixup(map);
				RemapFields(c, map);
				return;
			}
			foreach (FieldInfo f in SerializedFields(c.GetType())) f.SetValue(c, CopyValue(f.GetValue(src), map, 0));
		}

		static void RemapFields(object target, Dictionary<object, object> map)
		{
			for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(target), m;
					if (v != null && !(v is GameObject && f.Name == "go") && map.TryGetValue(v, out m)) f.SetValue(target, m);
				}
		}

		static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) yield return f;
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			object m;
			if (map.TryGetValue(v, out m)) return m;
			if (v is Object || depth > 8) return v;
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				if (!a.GetType().GetElementType().IsPrimitive)
					for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return a;
			}
			Type t = v.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(t);
				foreach (object o in (IList)v) l.Add(CopyValue(o, map, depth + 1));
				return l;
			}
			if (t.IsValueType || !t.IsSerializable || t.Assembly == typeof(object).Assembly) return v;
			object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			foreach (FieldInfo f in SerializedFields(t)) f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)))
				f.SetValue(copy, f.GetValue(v));
			return copy;
		}
	}

	/// <summary>A stand-in component with state of its own to copy when it is instantiated.</summary>
	internal interface IClonedComponent { void Fixup(Dictionary<object, object> map); }
}
