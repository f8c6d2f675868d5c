// Stand-in for the Unity engine (UnityEngine), which is not available here: audio, animation,
// cameras and renderers keep their state only (nothing is played, animated or drawn). Missing art
// (clips, materials) is a blank placeholder object with a name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Material : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>The clip of the last PlayOneShot, for the host and the tests to read.</summary>
		public AudioClip lastOneShot { get; private set; }
		public void Play() { isPlaying = clip; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public enum WrapMode { Once = 1, Loop = 2 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public class TrackedReference
	{
		public static implicit operator bool(TrackedReference r) { return r != null; }
	}

	public sealed class AnimationState : TrackedReference
	{
		public string name;
		public WrapMode wrapMode;
		public int layer;
		public float speed = 1f;
		// A placeholder clip has no frames; one second stands in for its length.
		public float length = 1f;
		internal bool enabled;
	}

	public sealed class Animation : Behaviour, IClonedComponent
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string current { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool isPlaying { get { return current != null; } }
		public bool Play(string name) { foreach (var s in states.Values) s.enabled = false; this[name].enabled = true; current = name; return true; }
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public AnimationState PlayQueued(string name, QueueMode mode) { if (current == null || mode == QueueMode.PlayNow) Play(name); return this[name]; }
		public void Stop() { foreach (var s in states.Values) s.enabled = false; current = null; }
		public void Stop(string name) { this[name].enabled = false; if (current == name) current = null; }

		void IClonedComponent.Fixup(Dictionary<object, object> map)
		{
			var copy = new Dictionary<string, AnimationState>();
			foreach (var kv in states) copy[kv.Key] = new AnimationState { name = kv.Key, wrapMode = kv.Value.wrapMode, layer = kv.Value.layer, speed = kv.Value.speed, length = kv.Value.length };
			states = copy;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}
	public class SkinnedMeshRenderer : Renderer { }

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.FindAll<Camera>()) if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}

		float Aspect { get { return (float)Screen.width / Screen.height; } }
		float HalfHeight(float depth) { return depth * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		// A plain perspective projection: viewport (0,0) bottom left, (1,1) top right; z is the depth.
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (Math.Abs(l.z) < 1e-5f) l.z = 1e-5f;
			float h = HalfHeight(l.z), w = h * Aspect;
			return new Vector3(0.5f + l.x / w * 0.5f, 0.5f + l.y / h * 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z), w = h * Aspect;
			Vector3 l = new Vector3((position.x - 0.5f) * 2f * w, (position.y - 0.5f) * 2f * h, position.z);
			return transform.position + transform.rotation * l;
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}
	}

	public static class Gizmos
	{
		// Gizmos are drawn in the editor's scene view only; there is no editor here.
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
