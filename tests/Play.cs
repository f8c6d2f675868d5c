using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Drives the host as a user would: its scenes, its loop, typed commands.</summary>
	public sealed class Play
	{
		public readonly List<string> Output = new List<string>();
		public readonly Session Session;

		/// <summary>A run with fresh PlayerPrefs (or the given ones), started like the host.</summary>
		public Play(string scene = null, IDictionary<string, object> prefs = null, string prefsFile = null)
		{
			PlayerPrefs.FilePath = prefsFile ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".txt");
			if (prefsFile == null)
				foreach (var kv in prefs ?? new Dictionary<string, object>())
					if (kv.Value is int) PlayerPrefs.SetInt(kv.Key, (int)kv.Value);
					else if (kv.Value is float) PlayerPrefs.SetFloat(kv.Key, (float)kv.Value);
					else PlayerPrefs.SetString(kv.Key, (string)kv.Value);
			Session = new Session(Output.Add);
			Session.Start(scene);
		}

		public Play Do(params string[] commands) { foreach (string c in commands) Session.Execute(c); return this; }

		/// <summary>Every help page marked seen (n_Tutorial_PlayerManage's flags off), as a player past the tutorial has them.</summary>
		public Play HelpSeen()
		{
			n_Tutorial_PlayerManage t = Get<n_Tutorial_PlayerManage>("Player_Manage");
			foreach (var f in typeof(n_Tutorial_PlayerManage).GetFields()) f.SetValue(t, false);
			return this;
		}

		public static T Get<T>(string tag) where T : Component { return GameObject.FindGameObjectWithTag(tag).GetComponent<T>(); }

		public bool Shows(string text) { return GUI.Screen.Any(i => i.Text == text); }
	}
}
