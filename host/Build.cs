using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Marks a method of Scenes that builds the named scenes, as Unity's scene files would. Several
	/// builders may serve one scene (a shared kind and the scene's own objects): they run by Order.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class SceneAttribute : Attribute
	{
		public readonly string[] Names;
		public int Order;
		public SceneAttribute(params string[] names) { Names = names; }
	}

	public static partial class Scenes
	{
		public const string FirstScene = "First_LangSetting";
		static ILookup<string, MethodInfo> builders;

		public static void Build(string name)
		{
			if (builders == null)
				builders = typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.GetCustomAttribute<SceneAttribute>() != null)
					.OrderBy(m => m.GetCustomAttribute<SceneAttribute>().Order)
					.SelectMany(m => m.GetCustomAttribute<SceneAttribute>().Names.Select(n => new { n, m }))
					.ToLookup(x => x.n, x => x.m);
			if (!builders.Contains(name)) { Debug.Log("(host: no builder for scene " + name + ")"); return; }
			foreach (MethodInfo b in builders[name])
				try { b.Invoke(null, b.GetParameters().Length == 0 ? null : new object[] { name }); }
				catch (TargetInvocationException ex) { throw ex.InnerException ?? ex; }
		}

		/// <summary>A new object in the scene with a tag, at a place.</summary>
		public static GameObject Obj(string name, string tag = "Untagged", Vector3 position = default(Vector3), Transform parent = null)
		{
			GameObject g = new GameObject(name) { tag = tag };
			if (parent != null) g.transform.parent = parent;
			g.transform.position = position;
			return g;
		}

		/// <summary>Adds a component with its inspector values: placeholders for missing art, then <paramref name="init"/>.</summary>
		public static T Add<T>(this GameObject g, Action<T> init = null) where T : Component
		{
			T c = g.AddComponent<T>();
			Placeholders.Fill(c);
			if (init != null) init(c);
			return c;
		}
	}

	/// <summary>
	/// Missing art as blank placeholders: every empty texture, clip, material or skin field of a
	/// component is given an object named after the field, an empty text the field's name, and an
	/// empty [Serializable] row a new row, as Unity's serializer would make it.
	/// </summary>
	public static class Placeholders
	{
		static readonly Type[] art = { typeof(Texture2D), typeof(Texture), typeof(AudioClip), typeof(AnimationClip), typeof(Material), typeof(GUISkin) };

		public static void Fill(object target) { Fill(target, 0); }

		static void Fill(object target, int depth)
		{
			if (target == null || depth > 3) return;
			for (Type t = target.GetType(); t != null && t.Assembly != typeof(UnityEngine.Object).Assembly && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					Type ft = f.FieldType;
					object v = f.GetValue(target);
					if (art.Contains(ft)) { if (!(UnityEngine.Object)v) f.SetValue(target, Make(ft, f.Name)); }
					else if (ft == typeof(string)) { if (v == null) f.SetValue(target, f.Name); }
					else if (ft == typeof(GUIStyle)) { if (v == null) f.SetValue(target, new GUIStyle { name = f.Name }); }
					else if (ft.IsArray && v != null)
					{
						Array a = (Array)v; Type et = ft.GetElementType();
						for (int i = 0; i < a.Length; i++)
						{
							object e = a.GetValue(i);
							if (art.Contains(et)) { if (!(UnityEngine.Object)e) a.SetValue(Make(et, f.Name + "[" + i + "]"), i); }
							else if (et == typeof(string)) { if (e == null) a.SetValue(f.Name + "[" + i + "]", i); }
							else if (Row(et)) { if (e == null) a.SetValue(e = Activator.CreateInstance(et), i); Fill(e, depth + 1); }
						}
					}
					else if (Row(ft)) { if (v == null) f.SetValue(target, v = Activator.CreateInstance(ft)); Fill(v, depth + 1); }
				}
		}

		static bool Row(Type t) { return t.IsClass && t.IsSerializable && !typeof(UnityEngine.Object).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly && t.GetConstructor(Type.EmptyTypes) != null; }

		static object Make(Type t, string name)
		{
			UnityEngine.Object o = t == typeof(Texture2D) || t == typeof(Texture) ? new Texture2D(1, 1, TextureFormat.ARGB32, false) : (UnityEngine.Object)Activator.CreateInstance(t);
			o.name = name;
			return o;
		}
	}
}
