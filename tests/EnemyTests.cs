/*
 * Plays stages through Play and Host commands to check enemies: their spawning and approach,
 * damage from Cubot's shots, kill and escape counts, the victory screen's scores and unlocks, the
 * save that carries them on, and the 70% termination rule. Each test starts a fresh saved game
 * with Play.NewStage. Some tests drive the GameManager's kill callbacks directly once Play.Quiet
 * has taken the generators away. All tests share static game fields and one save file, so runs
 * must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests {
	[Fact]
	public void EnemiesComeAtCubotLoseHpToHisShotsAndDieOrGetPast () {
		Play.NewStage(1);
		GameManagerScript.playerFireable = false;
		// The generator waits three seconds before its first spawn, so 3.1 s is just past the
		// first enemy.
		Play.Do("wait 3.1");
		var enemy = GameObject.Find("Enemy");
		float z = enemy.transform.position.z;
		Play.Do("wait 0.2");
		// Spawned at z 50, the enemy has moved toward Cubot within 0.2 s.
		Assert.True(z > 45 && enemy.transform.position.z < z);
		var hp = typeof(EnemyScript).GetField("HP", BindingFlags.Instance | BindingFlags.NonPublic);
		var script = enemy.GetComponent<EnemyScript>();
		Play.Put("Cannon", enemy.transform.position, typeof(Rigidbody));
		Play.Do("wait 0.02");
		Assert.Equal(300 - 33, hp.GetValue(script));
		Play.Put("Cannon2", enemy.transform.position, typeof(Rigidbody));
		Play.Do("wait 0.02");
		Assert.Equal(300 - 33 - 99, hp.GetValue(script));
		// The expected values take 300 HP at the start, 33 off per Cannon and 99 per Cannon2, so
		// 168 remain and three more Cannon2 hits, 297, kill it.
		for (int i = 0; i < 3; i++) Play.Put("Cannon2", enemy.transform.position, typeof(Rigidbody));
		Play.Do("wait 0.04");
		// A destroyed enemy converts to false through the Object stub's bool operator.
		Assert.False(enemy);
		Assert.NotNull(GameObject.Find("EnemyExp(Clone)"));
		Assert.Equal("Exp: 10", Play.Find<GUIText>("guiPlayerExp").text);
		Play.Do("wait 6");
		Assert.Equal((1f, 1f), (Play.GM.stageKills, Play.GM.stageSelfKills));
	}

	[Fact]
	public void EveryEnemyKindRunsInItsStage () {
		var kinds = new HashSet<Type>();
		// Scenes gives stage n the kind at (n - 1) mod 13, so stages 1 to 13 meet all 13 kinds
		// once each.
		for (int stage = 1; stage <= 13; stage++) {
			Play.NewStage(stage);
			Play.Do("wait 3.1");
			kinds.Add(GameObject.Find("Enemy").GetComponent<MonoBehaviour>().GetType());
			Play.Do("wait 8");
		}
		Assert.Equal(13, kinds.Count);
		Play.NewStage(12);	// Enemy19Script rises and sinks slowly enough to start shooting
		Play.Do("wait 8");
		Assert.Equal((true, 0f), ((bool)GameObject.Find("Enemy"), Play.GM.stageSelfKills));
	}

	[Fact]
	public void KillingEveryEnemyWinsTheStageUnlocksTheNextAndIsSaved () {
		Play.NewStage(9);	// Stage4-2, whose boss Enemy16Script is worth 1000 Exp
		GameManagerScript.playerFireable = false;
		// Up to 300 rounds of 0.1 s, each firing up to 25 Cannon2 at the current enemy, until the
		// victory menu shows.
		for (int i = 0; i < 300 && !Play.GM.menuVictoryDisplay; i++) {
			Play.Do("wait 0.1");
			var enemy = GameObject.Find("Enemy");
			for (int shot = 0; enemy && shot < 25; shot++) Play.Put("Cannon2", enemy.transform.position, typeof(Rigidbody));
		}
		// The victory screen stops time.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new[] {"Scores: 1900", "EXP: 1000", "Termination: 100%", "Cubot Level UP! 1 > 6", "Next Stage Unlocked!"},
			new[] {"txtScores", "txtExp", "txtTermination", "txtLeveling", "txtUnlock"}.Select(n => Play.Find<GUIText>(n).text));
		Play.Do("tap btnNextVictory");
		Assert.Equal("Stage5", Play.Level);

		Play.Start(keepSave: true);
		Play.Do("tap btnContinue");
		// Winning stage 9 unlocked stage 10, which Host loads as the level Stage5.
		Assert.Equal(10, StageSelectionScript.playerStageUnlock);
		Play.Do("tap 10");
		Assert.Equal(("Stage5", "6", 200, 1900), (Play.Level, Play.Find<GUIText>("guiPlayerLevel").text, GameManagerScript.playerEXP, GameManagerScript.playerScore));
	}

	[Fact]
	public void SeventyPercentUnlocksAndLevelUpsCarryExpIntoHpAndPower () {
		Play.NewStage(1);
		Play.Quiet();
		var gm = Play.GM;
		gm.stageTotalSpawn = 10;
		// Of 10 spawned, 4 escapes and 6 kills give 60%, below 70%, so the next-stage button is
		// disabled.
		for (int i = 0; i < 4; i++) gm.enemySelfKill();
		for (int i = 0; i < 6; i++) gm.enemyDie(0);
		Assert.Equal(("Termination: 60%", "Termination >70% to unlock next stage!", false), (gm.txtTermination.text, gm.txtUnlock.text, gm.btnNextVictory.enabled));
		Play.Do("tap btnNextVictory");
		// The same GameManager and an unlock still at 1 show that the tap did nothing.
		Assert.Equal((gm, 1), (Play.GM, PlayerPrefs.GetInt("playerStageUnlock")));

		Play.Do("tap btnRestartVictory");
		Play.Quiet();
		gm = Play.GM;
		gm.stageTotalSpawn = 10;
		for (int i = 0; i < 3; i++) gm.enemySelfKill();
		// 3 escapes and 7 kills make exactly 70%; the one kill worth 250 Exp lifts level 1 to 3
		// with 20 Exp left.
		gm.enemyDie(250);
		for (int i = 0; i < 6; i++) gm.enemyDie(0);
		Assert.Equal(("Termination: 70%", "Next Stage Unlocked!", true), (gm.txtTermination.text, gm.txtUnlock.text, gm.btnNextVictory.enabled));
		Assert.Equal(("Cubot Level UP! 1 > 3", 3, 20, 2), (gm.txtLeveling.text, GameManagerScript.playerLVL, GameManagerScript.playerEXP, PlayerPrefs.GetInt("playerStageUnlock")));
		Play.Do("tap btnRestartVictory");
		// Restarting fills HP to the level-3 maximum.
		Assert.Equal((104f, 104f, 39, 117), (GameManagerScript.playerMHP, GameManagerScript.playerHP, GameManagerScript.playerStaticPower1, GameManagerScript.playerStaticPower2));
	}
}
