/*
 * Runs the title screen. Start checks PlayerPrefs for the "Record" key and picks the textures for
 * the new-game and continue buttons. Update sends each touch that ends on one of the three buttons
 * to NewGame, ContinueGame or toHelp. NewGame resets the save and then loads stage selection.
 * ContinueGame loads that scene only when a record exists.
 */
using UnityEngine;

public class MainScript : MonoBehaviour {

	private bool record = false;

	public Texture2D btnNewTexture;
	public Texture2D btnNewTextureRed;
	public Texture2D btnContinueTexture;
	public Texture2D btnContinueTextureRed;
	public GUIText sysMsg;
	public GUITexture btnNew;
	public GUITexture btnContinue;
	public GUITexture btnHelp;
	[System.NonSerialized]
	public static int playerScore;
	[System.NonSerialized]
	public static int playerLVL;
	[System.NonSerialized]
	public static int playerStageUnlock;
	[System.NonSerialized]
	public static int playerSound;
	[System.NonSerialized]
	public static int playerExp;

	public void Start () {
		if (PlayerPrefs.HasKey("Record")){
			record = true;
			btnNew.texture = btnNewTexture;
			btnContinue.texture = btnContinueTextureRed;
		}
		else{
			record = false;
			btnNew.texture = btnNewTextureRed;
			btnContinue.texture = btnContinueTexture;
		}
	}
		
	public void Update () {	
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended && btnNew.HitTest (touch.position)){
				NewGame ();
			}
			if (touch.phase == TouchPhase.Ended && btnContinue.HitTest (touch.position)){
				ContinueGame ();
			}
			if (touch.phase == TouchPhase.Ended && btnHelp.HitTest (touch.position)){
				toHelp ();
			}
		}
	}

	public void NewGame () {
		// DeleteAll has to come before the Record marker is written. That way the marker survives
		// the wipe, and ContinueGame and Start find it later.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("Record", "Record Existing");
		playerScore = 0;
		playerExp = 0;
		playerLVL = 1;
		playerStageUnlock = 1;
		playerSound = 1;

		GameSave();
		LoadStage();
	}

	public void ContinueGame () {
		if (PlayerPrefs.HasKey("Record"))			
			LoadStage();
		else
			sysMsg.text = "No record found! Please choose New Game.";
	}

	public void LoadStage () {
		sysMsg.text = "Loading...";
		Application.LoadLevel("StageSelection");
	}

	/// <summary>
	/// These are the same keys that GameManagerScript reads in Awake. Starting at level 1 gives it
	/// max HP 100 and an EXP target of 100.
	/// </summary>
	public void GameSave(){
		PlayerPrefs.SetInt("playerScore", playerScore);
		PlayerPrefs.SetInt("playerLVL", playerLVL);
		PlayerPrefs.SetInt("playerEXP", playerExp);
		PlayerPrefs.SetInt("playerStageUnlock", playerStageUnlock);
		PlayerPrefs.SetInt("playerSound", playerSound);
		PlayerPrefs.Save();
		print ("Game Saved");
	}

	public void toHelp () {
		sysMsg.text = "Loading...";
		Application.LoadLevel("help");
	}
}
