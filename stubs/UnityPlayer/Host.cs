// Stand-in for the Unity player: runs the frames, turns typed commands into touches and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {
	const string usage = "commands: tap NAME | hold NAME [DX DY] | release | drag NAME DX | wait SECONDS | show";
	static Vector2? held;

	public static void Start () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.build = name => {
			Console.WriteLine("level " + name);
			Scenes.Build(name);
		};
		held = null;
		Time.timeScale = 1;
		Engine.Load("main");
		Frame();
	}

	public static void Do (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		if (command == "show" && words.Length == 1) Show();
		else if (command == "release" && words.Length == 1 && held != null) {
			var p = held.Value;
			held = null;
			Frame(Finger(p, 0, 0, TouchPhase.Ended));
			Frame();
		} else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds)) {
			// A wait becomes a whole number of frames, the seconds divided by
			// Engine.fixedDeltaTime and rounded, so it is counted in frames rather than read from
			// a clock as in the Unity player.
			for (int i = (int)Math.Round(seconds / Engine.fixedDeltaTime); i > 0; i--) Frame();
		} else if (new[] {"tap", "hold", "drag"}.Contains(command) && words.Length >= 2 && words.Length <= 4
			&& words.Skip(2).All(n => float.TryParse(n, out _)) && (command != "drag" || words.Length == 3)) {
			var r = GameObject.Find(words[1])?.GetComponent<GUITexture>()?.GetScreenRect();
			var c = r == null ? new Vector2() : new Vector2(r.Value.x + r.Value.width / 2, r.Value.y + r.Value.height / 2);
			if (r == null || c.x < 0 || c.x > Screen.width || c.y < 0 || c.y > Screen.height) {
				Console.WriteLine("no " + words[1] + " on the screen");
				return;
			}
			float dx = words.Length > 2 ? float.Parse(words[2]) : 0, dy = words.Length > 3 ? float.Parse(words[3]) : 0;
			if (command == "hold") {
				var finger = Finger(c, dx, dy, TouchPhase.Began);
				held = null;
				Frame(finger);
				held = finger.position;
				return;
			}
			Frame(Finger(c, 0, 0, TouchPhase.Began));
			for (int i = 1; command == "drag" && i <= 10; i++) Frame(Finger(c, dx * i / 10, 0, TouchPhase.Moved));
			Frame(Finger(c, dx, 0, TouchPhase.Ended));
			Frame();
		} else Console.WriteLine(usage);
	}

	static Touch Finger (Vector2 at, float dx, float dy, TouchPhase phase) {
		return new Touch { phase = phase, position = new Vector2(at.x + dx, at.y + dy) };
	}

	// one frame, with the held finger resting beside the given touches
	static void Frame (params Touch[] touches) {
		if (held != null) touches = touches.Prepend(Finger(held.Value, 0, 0, TouchPhase.Stationary)).ToArray();
		Input.touches = touches;
		if (touches.Length > 0) Input.mousePosition = touches[0].position;
		Engine.Step();
	}

	static void Show () {
		Console.WriteLine($"level {Application.loadedLevelName}, time {Time.time:0.00}, timeScale {Time.timeScale}");
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy)) {
			if (o.GetComponent<GUIText>() is GUIText text) Console.WriteLine($"text {o.name}: {text.text}");
			if (o.GetComponent<GUITexture>() is GUITexture t) {
				Console.WriteLine($"texture {o.name} at {t.transform.position}: {t.texture?.name}, alpha {t.color.a}, {(t.enabled ? "enabled" : "disabled")}, inset height {t.pixelInset.height}");
			}
			if (o.GetComponent<Rigidbody>() != null) Console.WriteLine($"object {o.name} at {o.transform.position}");
			if (o.GetComponent<Renderer>() is Renderer r) Console.WriteLine($"renderer {o.name}: texture offset {r.material.mainTextureOffset}");
		}
	}
}
