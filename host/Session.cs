/*
 * Wires the stub engine to a console host: the constructor resets the engine, sends its log to the
 * given printer and gives it the scene builder, then Start loads the first scene and Execute turns
 * each typed line into input changes and frames. Commands that act at once (click, slide, key,
 * tap, goto) run one frame so their effect shows. hold, release, axis and mouse only change input,
 * which the next wait or frames then reads.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	/// <summary>The host's part: the scenes, the frame loop and the typed commands.</summary>
	public sealed class Session
	{
		readonly Action<string> print;

		public Session(Action<string> print)
		{
			this.print = print;
			Engine.Reset();
			Engine.Log = print;
			Engine.SceneBuilder = Scenes.Build;
			// A fixed seed makes the same commands give the same run each time.
			UnityEngine.Random.InitState(1);
		}

		/// <summary>Starts where the game starts, or in <paramref name="scene"/> with the persistent objects made as the title makes them.</summary>
		public void Start(string scene)
		{
			if (scene == null) { Engine.LoadNow(Scenes.FirstScene); }
			else
			{
				// The title is loaded and run for one frame so that it makes the objects kept
				// across loads before the requested scene replaces everything else.
				if (scene != "Title_Scene") Engine.LoadNow("Title_Scene");
				Engine.Step();
				Engine.LoadNow(scene);
			}
			Engine.Step();
		}

		/// <summary>Runs one typed command; false when the user quits.</summary>
		public bool Execute(string line)
		{
			// The line splits only once, so the argument keeps its spaces, as in a button text for
			// click.
			string[] w = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines starting with # are skipped without ending the session.
			if (w.Length == 0 || w[0].StartsWith("#")) return true;
			string arg = w.Length > 1 ? w[1].Trim() : "";
			switch (w[0])
			{
				case "quit": return false;
				case "wait": Engine.Run(Num(arg, 1f)); break;
				// The count is truncated: "frames 2.7" runs 2 frames, and an unreadable count runs
				// 1.
				case "frames": for (int i = (int)Num(arg, 1f); i > 0; i--) Engine.Step(); break;
				case "screen": PrintScreen(); break;
				case "click":
					// "click #3" picks a button by index; an unreadable index becomes -1.
					bool ok = arg.StartsWith("#") ? GUI.Click((int)Num(arg.Substring(1), -1)) : GUI.Click(arg);
					if (!ok) { print("no button " + arg + " on the screen"); break; }
					Engine.Step(); break;
				case "slide":
					// "slide #2 0.5" gives slider 2 and value 0.5; fewer than two words prints the
					// error.
					string[] s = arg.TrimStart('#').Split(' ');
					if (s.Length < 2 || !GUI.Slide((int)Num(s[0], -1), Num(s[1], 0))) { print("no slider " + arg); break; }
					Engine.Step(); break;
				case "key": Input.PressKey(arg); Engine.Step(); break;
				case "tap": Input.Tap(arg); Engine.Step(); break;
				case "hold": Input.Hold(arg); break;
				case "release": Input.Release(arg); break;
				// The last word is the value: "axis Horizontal 1" sets Horizontal to 1, and with
				// no space the whole argument is the name and the value is 0.
				case "axis": int k = arg.LastIndexOf(' '); Input.SetAxis(k < 0 ? arg : arg.Substring(0, k), k < 0 ? 0 : Num(arg.Substring(k + 1), 0)); break;
				// Any third word other than "down" releases the button; the button number defaults
				// to 0.
				case "mouse": string[] m = arg.Split(' '); Input.mousePosition = new Vector3(Num(m[0], 0), m.Length > 1 ? Num(m[1], 0) : 0, 0); if (m.Length > 2) Input.SetMouseButton(m.Length > 3 ? (int)Num(m[3], 0) : 0, m[2] == "down"); break;
				case "goto": Goto(arg); break;
				case "pos": GameObject o = GameObject.FindGameObjectWithTag(arg); print(o ? arg + " at " + o.transform.position : "no " + arg + " here"); break;
				case "prefs": foreach (var kv in PlayerPrefs.All) print(kv.Key + " = " + kv.Value.Substring(2)); break;
				case "scene": print(Application.loadedLevelName); break;
				default: print("commands: wait S | frames N | screen | click TEXT | click #N | slide #N V | key NAME | tap BUTTON | hold BUTTON | release BUTTON | axis NAME V | mouse X Y [down|up] [BUTTON] | goto TAG | pos TAG | prefs | scene | quit"); break;
			}
			return true;
		}

		static float Num(string s, float fallback)
		{
			float v;
			// The invariant culture makes "0.5" parse the same on any machine locale.
			return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : fallback;
		}

		/// <summary>Places the player at a tagged object, as walking there would, and runs a frame.</summary>
		public void Goto(string tag)
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player"), target = GameObject.FindGameObjectWithTag(tag);
			if (!player || !target) { print("no " + (player ? tag : "Player") + " here"); return; }
			player.transform.position = target.transform.position;
			Engine.Step();
		}

		public void PrintScreen()
		{
			print("-- " + Application.loadedLevelName + " t=" + Time.time.ToString("F1", CultureInfo.InvariantCulture));
			foreach (GuiItem i in GUI.Screen) if (i.Kind != "Texture" || i.Text != "") print(i.ToString());
			foreach (UILabel l in Engine.FindAll<UILabel>().Where(l => l.enabled && l.text != "")) print("label " + l.text);
			foreach (KGFMapSystem m in Engine.FindAll<KGFMapSystem>().Where(m => m.enabled && m.Target)) print("map " + m.Target.name + " at " + m.Target.transform.position);
		}
	}
}
