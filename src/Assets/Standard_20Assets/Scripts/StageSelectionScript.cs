/*
 * Loads a stage scene by its index in stageArray, but only up to the unlocked index read from
 * PlayerPrefs, and saves the choice as playerStage first.
 */
using UnityEngine;

public class StageSelectionScript : MonoBehaviour {
	[System.NonSerialized]
	public static int playerStageUnlock;
	//the stage list of GameManagerScript, Main() included
	public static string[] stageArray = {"StageSelection","Stage1","Stage1-1","Stage2","Stage2-1","Stage3","Stage3-1","Stage4","Stage4-1","Stage4-2",
		"Stage5","Stage5-1","Stage6","Stage6-1","Stage7","Stage7-1","Stage8","Stage8-1","Stage8-2",
		"Stage9","Stage9-1","Stage10","Stage10-1","Stage11","Stage11-1",
		"Stage12","Stage13","Stage14","Stage15","Stage16","Stage17","Stage18","Stage19","stage-end"};

	public void Awake () {
		playerStageUnlock = PlayerPrefs.GetInt("playerStageUnlock");
	}

	public void LoadStage (int stage) {
		// Index 0 is StageSelection: with playerStageUnlock 3, LoadStage(3) opens Stage2 and
		// LoadStage(4) does nothing.
		if (stage > playerStageUnlock) return;
		PlayerPrefs.SetInt("playerStage", stage);
		PlayerPrefs.Save();
		Application.LoadLevel(stageArray[stage]);
	}
}
