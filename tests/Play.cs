using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// plays Cubot through the UnityPlayer's own scenes and commands, with a save file of the tests' own
static class Play {
	/// <summary>
	/// The save sits in the temp folder, apart from any save of the game's own.
	/// </summary>
	static readonly string save = Path.Combine(Path.GetTempPath(), "cubot-tests-PlayerPrefs.txt");

	public static string Level => Application.loadedLevelName;
	public static GameManagerScript GM => Find<GameManagerScript>("GameManager");
	public static Transform Cubot => GameObject.Find("Player").transform;

	public static void Start (bool keepSave = false) {
		if (!keepSave) File.Delete(save);
		// The path is set before the start, so the game reads and writes this file.
		PlayerPrefs.path = save;
		Host.Start();
	}

	// a new game, saved with the stages up to this one unlocked, in that stage
	public static void NewStage (int stage) {
		Start();
		Host.Do("tap btnNew");
		PlayerPrefs.SetInt("playerStageUnlock", stage);
		PlayerPrefs.Save();
		// The restart makes the menu read the raised unlock.
		Start(keepSave: true);
		Do("tap btnContinue", "tap " + stage);
	}

	public static void Do (params string[] commands) {
		foreach (var command in commands) Host.Do(command);
	}

	/// <summary>
	/// Returns null when no object has that name.
	/// </summary>
	public static T Find<T> (string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();

	// takes the generators away, so that nothing random comes
	public static void Quiet () {
		foreach (var name in new[] {"BlockGenerator", "BlockGenerator2", "BuffGenerator", "EnemyGenerator"}) UnityEngine.Object.Destroy(GameObject.Find(name));
		// Destroy takes effect at the end of the frame, so one short wait clears the generators.
		Host.Do("wait 0.02");
	}

	// puts a thing in the stage for a second, as a scene would
	public static GameObject Put (string name, Vector3 at, params Type[] components) {
		var thing = new GameObject(name);
		thing.transform.position = at;
		thing.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		// The collider lets the thing hit what it is put on.
		thing.AddComponent<Collider>();
		foreach (var c in components) thing.AddComponent(c);
		// It goes after 1 s, so that leftovers do not pile up between steps.
		UnityEngine.Object.Destroy(thing, 1);
		return thing;
	}

	// an enemy cannon ball on its way to Cubot
	public static void Ball (float ahead) => Put("EnemyCannon", Cubot.position + new Vector3(0, 0, ahead), typeof(Rigidbody), typeof(BallScript));
}
