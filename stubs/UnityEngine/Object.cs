// Stand-in for the Unity engine (UnityEngine), which is not available here: Object, GameObject,
// Component, Behaviour, MonoBehaviour and Transform, with lookup by tag, name and type,
// Instantiate (clone with components and children) and Destroy at frame end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		// Unity's "fake null": a destroyed object compares equal to null and converts to false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name ?? GetType().Name; }

		public static Object Instantiate(Object original) { return Engine.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, position, rotation); }
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Engine.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
			if (go) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad, isAsset;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset || Engine.BuildingPrefab;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var list = new List<T>();
			foreach (Transform t in transform.SelfAndDescendants())
				foreach (Component c in t.go.components) if (!c.destroyed && c is T) list.Add((T)c);
			return list.ToArray();
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			components.Add(c);
			Engine.Created(c);
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, true); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, false); }
		void SendMessage(string methodName, object value, bool noArg)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed && Engine.Invoke((MonoBehaviour)c, methodName, noArg ? null : new[] { value }, true)) received = true;
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		public static GameObject Find(string name)
		{
			// The whole name is compared, so a name containing '/' matches no hierarchy path here,
			// unlike Unity, which treats it as a path from a root object.
			foreach (GameObject g in Engine.Live()) if (g.name == name) return g;
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that no live object carries gives null; Unity throws for a tag not defined in
			// its tag manager, and this stub has no tag list.
			foreach (GameObject g in Engine.Live()) if (g.tag == tag) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public Animation animation { get { return go.animation; } }
		public AudioSource audio { get { return go.audio; } }
		public Camera camera { get { return go.camera; } }
		public Collider collider { get { return go.collider; } }
		public Renderer renderer { get { return go.renderer; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public GUITexture guiTexture { get { return go.GetComponent<GUITexture>(); } }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		internal Component CloneShallow() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		/// <summary>
		/// A plain flag here: setting it calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled { get { return _enabled; } set { _enabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Transform : Component
	{
		internal Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
				// World position and rotation are restored after the reparent, but localScale is
				// left as it was, so the world scale changes under a scaled parent, unlike Unity,
				// which adjusts the local scale to keep the world scale where it can.
				position = p; rotation = r;
			}
		}
		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
			set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		internal Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 e) { Rotate(e.x, e.y, e.z); }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void Translate(Vector3 translation) { position += TransformDirection(translation); }

		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.go.destroyed && c.go.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		internal IEnumerable<Transform> SelfAndDescendants()
		{
			yield return this;
			foreach (Transform c in children.ToList()) foreach (Transform d in c.SelfAndDescendants()) yield return d;
		}
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } }
	public sealed class ExecuteInEditMode : Attribute { }
	public sealed class HideInInspector : Attribute { }
	public sealed class SerializeField : Attribute { }
}
