/*
 * Drives the main menu, help pages and stage selection by tapping and dragging through Host. A new
 * game writes a save that Continue then needs, and the help pages stay within 1 to 9, with the
 * arrow at either end faded out. Only unlocked stages load, and the stage strip drags only within
 * its bounds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void NewGameSavesAFreshGameAndContinueNeedsOne () {
		Play.Start();
		Assert.Equal("btnNewTextureRed", Play.Find<GUITexture>("btnNew").texture.name);
		Play.Do("tap btnContinue");
		Assert.Equal(("main", "No record found! Please choose New Game."), (Play.Level, Play.Find<GUIText>("sysMsg").text));
		Play.Do("tap btnNew");
		Assert.Equal("StageSelection", Play.Level);
		Play.Start(keepSave: true);
		Assert.Equal("btnContinueTextureRed", Play.Find<GUITexture>("btnContinue").texture.name);
		Assert.Equal(new[] {1, 1, 1, 0}, new[] {"playerLVL", "playerStageUnlock", "playerSound", "playerEXP"}.Select(PlayerPrefs.GetInt));
		Assert.True(PlayerPrefs.HasKey("Record"));
		Play.Do("tap btnContinue");
		Assert.Equal("StageSelection", Play.Level);
	}

	[Fact]
	public void HelpTurnsPagesWithinOneToNine () {
		Play.Start();
		Play.Do("tap btnHelp", "tap btnPrev");
		GUITexture page = Play.Find<GUITexture>("page"), prev = Play.Find<GUITexture>("btnPrev"), next = Play.Find<GUITexture>("btnNext");
		// Prev on page 1 changes nothing, and its alpha of 0 hides the back arrow.
		Assert.Equal(("page1", 0f, 1f), (page.texture.name, prev.color.a, next.color.a));
		Play.Do("tap btnNext", "tap btnNext");
		Assert.Equal(("page3", 1f, 1f), (page.texture.name, prev.color.a, next.color.a));
		for (int i = 0; i < 7; i++) Play.Do("tap btnNext");
		Assert.Equal(("page9", 1f, 0f), (page.texture.name, prev.color.a, next.color.a));
	}

	[Fact]
	public void OnlyUnlockedStagesLoadAndTheStagesDragWithinBounds () {
		Play.Start();
		// Stage 2 is locked in a new game, and dragging left from the start leaves the strip at x
		// 0.2.
		Play.Do("tap btnNew", "tap 2", "drag Background -100");
		Assert.Equal(("StageSelection", 0.2f), (Play.Level, GameObject.Find("StageGroup").transform.position.x));
		Play.Do("tap 1");
		Assert.Equal(("Stage1", 1), (Play.Level, PlayerPrefs.GetInt("playerStage")));

		PlayerPrefs.SetInt("playerStageUnlock", 12);
		PlayerPrefs.Save();
		Play.Start(keepSave: true);
		Play.Do("tap btnContinue", "drag Background -300");
		var group = GameObject.Find("StageGroup").transform;
		// With 12 stages unlocked, a drag of -300 moves the strip to -0.1, and a further -350
		// stops at -0.4, its far limit.
		Assert.Equal(-0.1, group.position.x, 3);
		Play.Do("drag Background -350");
		Assert.Equal(-0.4, group.position.x, 3);
		Play.Do("drag Background 350", "drag Background 350");
		// Two drags of +350 stop back at the start, 0.2.
		Assert.Equal(0.2, group.position.x, 3);
		Play.Do("drag Background -300", "tap 12");
		// Stage 12 loads as the level Stage6.
		Assert.Equal(("Stage6", 12), (Play.Level, PlayerPrefs.GetInt("playerStage")));
	}
}
