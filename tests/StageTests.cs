/*
 * Plays stage 1, mostly with the generators taken away, to check Cubot's controls and combat, the
 * pause menu and the game over screen. The joystick moves him, a jump lifts him and the camera,
 * the cannon and a stock of ten missiles fire, and enemy balls cost HP that a buff restores. The
 * menu buttons are then checked for their effect on time, sound, the save and the loaded level.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StageTests {
	[Fact]
	public void CubotMovesJumpsFiresAndTakesBuffs () {
		Play.NewStage(1);
		Play.Quiet();
		var cubot = Play.Cubot;
		var camera = GameObject.Find("Main Camera").transform;
		Play.Do("hold moveJoystick 40 0", "wait 0.5", "release");
		// Holding the stick 40 px right of centre for half a second carries Cubot about 2 units
		// right, and the same to the left brings him back to 0.
		Assert.InRange(cubot.position.x, 1.5f, 2.5f);
		Play.Do("hold moveJoystick -40 0", "wait 0.5", "release");
		Assert.Equal(0, cubot.position.x, 1);
		Play.Do("tap touchBtnJump", "wait 0.5");
		Assert.True(cubot.position.y > 3 && camera.position.y > 5);
		Play.Do("wait 3");
		// Three seconds later Cubot is back on the ground at y 0.5 and the camera at its resting
		// height of 3.
		Assert.Equal((0.5, 3.0), (Math.Round(cubot.position.y, 2), Math.Round(camera.position.y, 2)));
		Assert.NotNull(GameObject.Find("Cannon"));
		Assert.True(Play.Find<Renderer>("PlaneTextureMove").material.mainTextureOffset.y < -0.3f);

		var missiles = Play.Find<GUIText>("guiPlayerMissile");
		Play.Do("tap touchBtnFire");
		Assert.Equal("9", missiles.text);
		Assert.NotNull(GameObject.Find("Cannon2"));
		// Nine more missiles, a second apart, empty the stock, so the final tap fires nothing and
		// no Cannon2 remains.
		for (int i = 0; i < 9; i++) Play.Do("wait 1", "tap touchBtnFire");
		Play.Do("wait 3", "tap touchBtnFire");
		Assert.Equal("0", missiles.text);
		Assert.Null(GameObject.Find("Cannon2"));

		var hp = Play.Find<GUITexture>("guiPlayerHP");
		Play.Ball(2);
		Play.Do("wait 0.5");
		// One ball takes the HP bar from 195 to 175.5, a tenth of it, and the HP buff restores the
		// full 195.
		Assert.Equal(175.5, hp.pixelInset.height, 1);
		Play.Put("BuffHP", cubot.position + new Vector3(0, 0, 2), typeof(BuffScript));
		Play.Put("BuffMissile", cubot.position + new Vector3(0, 0, 4), typeof(BuffScript));
		Play.Do("wait 0.5");
		Assert.Equal((195, "10"), (hp.pixelInset.height, missiles.text));
	}

	[Fact]
	public void TheMenuPausesSwitchesSoundRestartsAndLeaves () {
		Play.NewStage(1);
		var gm = Play.GM;
		Play.Do("tap guiBtnMenu");
		float time = Time.time;
		Play.Do("wait 1");
		// With timeScale at 0, Time.time stands still through the wait.
		Assert.Equal((0f, time), (Time.timeScale, Time.time));
		Assert.NotNull(GameObject.Find("btnResume"));
		Play.Do("tap btnSound");
		Assert.Equal(("btnSoundTextureOff", 0), (Play.Find<GUITexture>("btnSound").texture.name, PlayerPrefs.GetInt("playerSound")));
		Play.Do("tap btnSound");
		Assert.Equal(("btnSoundTextureOn", 1), (Play.Find<GUITexture>("btnSound").texture.name, PlayerPrefs.GetInt("playerSound")));
		var screen = new StringWriter();
		Console.SetOut(screen);
		Play.Do("tap btnAbout");
		Assert.Contains("OpenURL http://www.studio.example/", screen.ToString());
		Play.Do("tap btnResume");
		Assert.Equal((1f, null), (Time.timeScale, GameObject.Find("btnResume")));

		Play.Do("tap guiBtnMenu", "tap btnRestart");
		Assert.Equal("Stage1", Play.Level);
		Assert.NotSame(gm, Play.GM);
		Play.Do("tap guiBtnMenu", "tap btnToMenu");
		Assert.Equal("StageSelection", Play.Level);
	}

	[Fact]
	public void CannonBallsEndTheGameAndItsMenuRestartsOrLeaves () {
		foreach (var (button, level) in new[] {("btnRestartOver", "Stage1"), ("btnToMenuOver", "StageSelection")}) {
			Play.NewStage(1);
			Play.Quiet();
			// Ten balls, 2 to 11 units ahead, destroy Cubot; the game over buttons appear only
			// later, once time stops.
			for (int i = 0; i < 10; i++) Play.Ball(2 + i);
			Play.Do("wait 0.9");
			Assert.Equal((null, 1f, null), (GameObject.Find("Player"), Time.timeScale, GameObject.Find(button)));
			Play.Do("wait 0.7");
			Assert.Equal(0f, Time.timeScale);
			Play.Do("tap " + button);
			Assert.Equal(level, Play.Level);
		}
	}
}
