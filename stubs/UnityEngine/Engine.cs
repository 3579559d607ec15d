// Stand-in for Unity: the frame loop that runs the scripts' messages and coroutines, and loads levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float fixedDeltaTime = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		// the host's part: builds the scene of a level's name
		public static Action<string> build;
		internal static string nextLevel;
		static List<Routine> routines = new List<Routine>();
		static List<(Object obj, float time)> doomed = new List<(Object, float)>();
		static int frameCount;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
			public int frame;
		}

		public static void Load (string level) {
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			Physics.Reset();
			Application.loadedLevelName = level;
			build(level);
		}

		public static void Step () {
			frameCount++;
			foreach (var c in Live().Where(c => !c.awoken)) {
				c.awoken = true;
				Send(c, "Awake");
				// Unity sends no Main message, but this stub calls a Main method right after
				// Awake.
				Send(c, "Main");
			}
			foreach (var c in Live().Where(c => !c.started)) {
				c.started = true;
				if (Send(c, "Start") is IEnumerator start) Run((MonoBehaviour)c, start);
			}
			// Here deltaTime is always 0.02 s times timeScale, and FixedUpdate runs once per
			// frame; Unity measures frame time and may run FixedUpdate several times or not at all
			// in a frame.
			Time.deltaTime = fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			if (Time.timeScale > 0) {
				foreach (var c in Live()) Send(c, "FixedUpdate");
				Physics.Step();
			}
			foreach (var c in Live()) Send(c, "Update");
			foreach (var r in routines.ToArray()) {
				if (!r.owner) routines.Remove(r);
				else if (r.frame < frameCount && Time.time >= r.wake && r.owner.gameObject.activeInHierarchy && !Resume(r)) routines.Remove(r);
			}
			foreach (var d in doomed.ToArray()) {
				if (Time.time < d.time) continue;
				doomed.Remove(d);
				// Destroying anything but a GameObject does nothing here, while Unity would remove
				// that component.
				if (d.obj is GameObject go) {
					go.destroyed = true;
					objects.Remove(go);
				}
			}
			if (nextLevel != null) {
				string level = nextLevel;
				nextLevel = null;
				Load(level);
			}
		}

		// the components of active objects, as the frame found them
		static List<Component> Live () => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

		internal static object Send (Component c, string message, params object[] args) {
			if (c is Behaviour b && !b.enabled || !c.gameObject.activeInHierarchy) return null;
			var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Run (MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			if (Resume(r)) routines.Add(r);
		}

		static bool Resume (Routine r) {
			if (!r.body.MoveNext()) return false;
			r.wake = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			r.frame = frameCount;
			return true;
		}

		internal static void Destroy (Object obj, float delay) => doomed.Add((obj, Time.time + delay));
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) => Engine.nextLevel = name;
		// nothing here opens a browser
		public static void OpenURL (string url) => Console.WriteLine("OpenURL " + url);
	}

	public static class AudioListener {
		public static float volume = 1;
		public static bool pause;
	}
}
