// Stand-in for the Unity editor's scenes: the UnityPlayer builds each scene that the scripts load, in code,
// in its plainest working form, with blank placeholder textures named after what they stand for.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes {
	// the enemies, one kind a stage, cycling in this order through the stage list
	static readonly Type[] enemies = {typeof(EnemyScript), typeof(Enemy10Script), typeof(Enemy11Script), typeof(Enemy11Boss), typeof(Enemy12Script),
		typeof(Enemy13Script), typeof(Enemy14Script), typeof(Enemy15Script), typeof(Enemy16Script), typeof(Enemy17Script),
		typeof(Enemy18Script), typeof(Enemy19Script), typeof(GroundEnemyScript)};

	public static void Build (string name) {
		int stage = Array.IndexOf(StageSelectionScript.stageArray, name);
		if (name == "main") Wire(new GameObject("Main Camera").AddComponent<MainScript>());
		if (name == "help") {
			var help = new GameObject("Main Camera").AddComponent<helpScript>();
			Wire(help);
			help.page.texture = help.page1;
			help.btnNext.gameObject.AddComponent<helpBtnNext>();
			help.btnPrev.gameObject.AddComponent<helpBtnPrev>();
		}
		if (name == "StageSelection") StageSelection();
		if (stage > 0 && name != "stage-end") Stage(stage);
	}

	static void StageSelection () {
		new GameObject("Main Camera").AddComponent<StageSelectionScript>();
		var group = new GameObject("StageGroup");
		for (int i = 0; i < 32; i++) {
			Tex((i + 1).ToString(), i / 3 * 0.2f, 0.8f - i % 3 * 0.1f, 64, 40).gameObject.AddComponent<Stage>().transform.parent = group.transform;
		}
		// the background to drag on fills the screen below the stages
		Tex("Background", 0.5f, 0.25f, Screen.width, Screen.height / 2).gameObject.AddComponent<StageBackground>().StageGroup = group;
	}

	static void Stage (int stage) {
		var player = Body("Player", new Vector3(0, 0.5f, 0), 1, true, typeof(PlayerScript));
		var cubot = player.GetComponent<PlayerScript>();
		cubot.Cannon = Shot("Cannon", 0.3f);
		cubot.Cannon2 = Shot("Cannon2", 0.5f);
		var gm = new GameObject("GameManager").AddComponent<GameManagerScript>();
		gm.Player = player;
		Wire(gm);
		foreach (var o in Engine.objects.ToArray()) {
			string n = o.name;
			var group = n.EndsWith("Group") ? null : n.EndsWith("Over") ? gm.GameOverGroup
				: n.EndsWith("Victory") || n.StartsWith("txt") ? gm.VictoryGroup : n.StartsWith("btn") ? gm.menuGroup : null;
			if (group != null) o.transform.parent = group.transform;
		}
		Body("Plane", new Vector3(0, -0.5f, 25), 1, false).transform.localScale = new Vector3(10, 1, 70);
		var camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 3, -8);
		camera.AddComponent<CameraScript>().target = player.transform;
		foreach (var scroll in new[] {typeof(PlaneTextureMove), typeof(PlaneTextureMove1), typeof(PlaneTextureMove2), typeof(PlaneTextureMove3), typeof(SkyBGTextureMove)}) {
			var background = new GameObject(scroll.Name);
			background.AddComponent<Renderer>();
			background.AddComponent(scroll);
		}
		var block = Prefab("Block", 1, false, typeof(BlockScript));
		new GameObject("BlockGenerator").AddComponent<BlockGeneratorScript>().Block = block;
		new GameObject("BlockGenerator2").AddComponent<BlockGenerator2Script>().Block = block;
		var buffs = new GameObject("BuffGenerator").AddComponent<BuffGeneratorScript>();
		buffs.BuffHP = Prefab("BuffHP", 0.5f, false, typeof(BuffScript));
		buffs.BuffMissile = Prefab("BuffMissile", 0.5f, false, typeof(BuffScript));

		var kind = enemies[(stage - 1) % enemies.Length];
		var enemy = Prefab("Enemy", 1, true, kind);
		var script = enemy.GetComponent(kind);
		var exp = new GameObject("EnemyExp");
		Engine.objects.Remove(exp);
		kind.GetField("EnemyExp").SetValue(script, exp);
		kind.GetField("Cannon")?.SetValue(script, Shot("Cannon", 0.5f, typeof(BallScript)));
		int hp = (int)kind.GetField("HP", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);
		var generator = new GameObject("EnemyGenerator").AddComponent<EnemyGeneratorScript>();
		generator.Enemy = enemy;
		generator.stageSpawn = hp >= 10000 ? 1 : 5;
	}

	// gives each unset public field of a script an object named after the field
	static void Wire (MonoBehaviour script) {
		int slot = 0, stick = 0;
		foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(script) != null) continue;
			var t = f.FieldType;
			if (t == typeof(Texture2D)) f.SetValue(script, new Texture2D { name = f.Name });
			if (t == typeof(GUIText)) f.SetValue(script, new GameObject(f.Name).AddComponent<GUIText>());
			if (t == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
			if (t == typeof(GUITexture)) f.SetValue(script, Tex(f.Name, 0.1f + slot % 5 * 0.2f, 0.9f - slot / 5 * 0.15f, 80, 48));
			if (t == typeof(GUITexture)) slot++;
			if (t == typeof(Joystick)) f.SetValue(script, Tex(f.Name, 0.15f + stick++ * 0.3f, 0.15f, 100, 100).gameObject.AddComponent<Joystick>());
		}
	}

	static GUITexture Tex (string name, float x, float y, float width, float height) {
		var t = new GameObject(name).AddComponent<GUITexture>();
		t.transform.position = new Vector3(x, y, 0);
		t.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		t.texture = new Texture2D { name = name };
		return t;
	}

	static GameObject Body (string name, Vector3 position, float size, bool rigid, params Type[] scripts) {
		var o = new GameObject(name);
		o.transform.position = position;
		o.transform.localScale = new Vector3(size, size, size);
		o.AddComponent<Collider>();
		if (rigid) o.AddComponent<Rigidbody>();
		foreach (var s in scripts) o.AddComponent(s);
		return o;
	}

	// a prefab is kept out of the scene
	static GameObject Prefab (string name, float size, bool rigid, params Type[] scripts) {
		var o = Body(name, new Vector3(), size, rigid, scripts);
		Engine.objects.Remove(o);
		return o;
	}

	// shots fly straight, without gravity
	static GameObject Shot (string name, float size, params Type[] scripts) {
		var o = Prefab(name, size, true, scripts);
		o.GetComponent<Rigidbody>().useGravity = false;
		return o;
	}
}
