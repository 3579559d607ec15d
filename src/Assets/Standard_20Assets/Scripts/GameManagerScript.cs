using UnityEngine;
using UnityScript.Lang;
using System.Collections;

public class GameManagerScript : MonoBehaviour {
	public GameObject Player;

	public GUISkin customSkin;
	[System.NonSerialized]
	public static int playerStage;
	[System.NonSerialized]
	public static int playerScore;
	[System.NonSerialized]
	public static float playerHP;
	[System.NonSerialized]
	public static float playerMHP;
	[System.NonSerialized]
	public static int playerLVL;
	[System.NonSerialized]
	public static int playerEXP;
	[System.NonSerialized]
	public static int playerExpNeeded;
	[System.NonSerialized]
	public static int playerStaticPower1;
	[System.NonSerialized]
	public static int playerStaticPower2;
	[System.NonSerialized]
	public static float playerStaticSpeed;
	[System.NonSerialized]
	public static int playerStaticJump;
	[System.NonSerialized]
	public static int playerStageUnlock;
	[System.NonSerialized]
	public static bool PlayerIsDie;
	[System.NonSerialized]
	public static int playerMissile;
	[System.NonSerialized]
	public static bool playerFireable;
	[System.NonSerialized]
	public static int playerLvlUp;
	[System.NonSerialized]
	public static int playerOldLvl;
	[System.NonSerialized]
	public static int playerMissileTimer;
	[System.NonSerialized]
	public static int playerSound;
	[System.NonSerialized]
	public static int playerFireSpeed;
	[System.NonSerialized]
	public static bool timeStop;

	//scene Texts
	public GUIText guiPlayerStage;
	public GUIText guiPlayerLevel;
	public GUITexture guiPlayerHP;
	public GUIText guiPlayerExp;
	public GUIText guiPlayerMissile;
	public GUITexture guiBtnMenu;
	public Joystick moveJoystick;
	public Joystick touchBtnFire;
	public Joystick touchBtnJump;

	//Menu
	public bool menuDisplay;
	public GameObject menuGroup;
	public GUITexture btnRestart;
	public GUITexture btnResume;
	public GUITexture btnToMenu;
	public GUITexture btnSound;
	public Texture2D btnSoundTextureOn;
	public Texture2D btnSoundTextureOff;
	public GUITexture btnAbout;
	//GameOver
	public bool menuGameOverDisplay;
	public GameObject GameOverGroup;	
	public GUITexture btnRestartOver;
	public GUITexture btnToMenuOver;

	//Victory
	public bool menuVictoryDisplay;
	public GameObject VictoryGroup;	
	public GUITexture btnRestartVictory;
	public GUITexture btnToMenuVictory;
	public GUITexture btnNextVictory;
	public GUIText txtLeveling;
	public GUIText txtScores;
	public GUIText txtTermination;
	public GUIText txtUnlock;
	public GUIText txtExp;

	//other
	public float stageTotalSpawn;
	public float stageSpawned;
	public float stageKills;
	public float stageSelfKills;
	
	public int stageScore;
	public int stageExp;
	public bool stageVictory;
	public bool expCheck;
	
	public float stagePercent;

	private Array stageArray = new Array("StageSelection","Stage1","Stage1-1","Stage2","Stage2-1","Stage3","Stage3-1","Stage4","Stage4-1","Stage4-2");

	public void Awake(){
		print("screen"+Screen.width+"/"+Screen.height);
		playerStage = PlayerPrefs.GetInt("playerStage");
		playerScore = PlayerPrefs.GetInt("playerScore");
		playerLVL = PlayerPrefs.GetInt("playerLVL");
		playerEXP = PlayerPrefs.GetInt("playerEXP");
		playerStageUnlock = PlayerPrefs.GetInt("playerStageUnlock");
		playerSound = PlayerPrefs.GetInt("playerSound");

		SoundInitial();

		playerMHP = playerLVL*2+98;
		playerHP = playerMHP;
		UpdatePlayerHP();
		
		playerStaticPower1 = playerLVL*3+30;
		playerStaticPower2 = playerStaticPower1 * 3;
		playerStaticSpeed = playerLVL/6+5;
		if (playerStaticSpeed > 10) playerStaticSpeed = 10;
		playerStaticJump = playerLVL*10+650;
		if (playerStaticJump > 1000)playerStaticJump = 1000;
		playerExpNeeded = playerLVL*30+70;

		float playerFireSpeedBase = Mathf.Round(playerLVL/15);
		playerFireSpeedBase = 13 - playerFireSpeedBase;
		playerFireSpeed = (int)playerFireSpeedBase;

		PlayerIsDie = false;
		playerMissile = 10;
		UpdatePlayerMissile();
		playerMissileTimer = 0;
		playerOldLvl = 0;
		playerLvlUp = 0;
		timeStop = false;
		resumeGame();

		playerFireable = true;

		stageTotalSpawn = 999;
		stageSpawned = 0;
		stageKills = 0;
		stageSelfKills = 0;

		stageScore = 0;
		stageExp = 0;
		UpdatePlayerExp();
		stageVictory = false;

		menuDisplay = false;
		menuGroup.SetActive(false);
		menuGameOverDisplay = false;
		GameOverGroup.SetActive(false);
		menuVictoryDisplay = false;
		VictoryGroup.SetActive(false);

		guiPlayerLevel.text = playerLVL.ToString();
		guiPlayerStage.text = playerStage.ToString();
		Time.timeScale = 1f;
	}

	public void Update (){
		//display victory
		if (menuVictoryDisplay == false && stageKills + stageSelfKills >= stageTotalSpawn) {
			menuVictoryDisplay = true;
			pauseGame();
			GameSave();
			DisplayVictory();
		}

		if (timeStop == false && PlayerIsDie == false){
			Player.GetComponent<PlayerScript>().Move(moveJoystick.position.x);
		}

		if (timeStop == false && PlayerIsDie == false){
			#if UNITY_IPHONE || UNITY_ANDROID || UNITY_EDITOR
			if(touchBtnJump.IsFingerDown()){	
				Player.GetComponent<PlayerScript>().Jump();
			}
			
			if (playerMissileTimer < 50){
				playerMissileTimer ++;
			}
			
			if (touchBtnFire.IsFingerDown() && playerMissileTimer > 40){
				Player.GetComponent<PlayerScript>().FireCannon2();		
				playerMissileTimer = 0;
			}
			#endif
		}

		foreach (Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Ended && guiBtnMenu.HitTest(touch.position) ) {
				DisplayMenu();
			}

			if (menuDisplay == true) {
				if (touch.phase == TouchPhase.Ended && btnRestart.HitTest (touch.position)) {
					Restart();
				}
				if (touch.phase == TouchPhase.Ended && btnResume.HitTest (touch.position)) {
					DisplayMenu();
				}
				if (touch.phase == TouchPhase.Ended && btnToMenu.HitTest (touch.position)) {
					ToStageSelection();
				}
				if (touch.phase == TouchPhase.Ended && btnSound.HitTest (touch.position)) {
					SoundChange();
				}
				if (touch.phase == TouchPhase.Ended && btnAbout.HitTest (touch.position)) {
					About();
				}
			}
			if (menuGameOverDisplay == true) {
				if (touch.phase == TouchPhase.Ended && btnRestartOver.HitTest (touch.position)) {
					Restart();
				}
				if (touch.phase == TouchPhase.Ended && btnToMenuOver.HitTest (touch.position)) {
					ToStageSelection();
				}
			}
			if (menuVictoryDisplay == true) {
				if (touch.phase == TouchPhase.Ended && btnRestartVictory.HitTest (touch.position)) {
					Restart();
				}
				if (touch.phase == TouchPhase.Ended && btnToMenuVictory.HitTest (touch.position)) {
					ToStageSelection();
				}
				if (touch.phase == TouchPhase.Ended && (btnNextVictory.enabled == true) && btnNextVictory.HitTest (touch.position)) {
					NextStage();
				}
			}
		}
	}

	public void DisplayVictory (){
		menuVictoryDisplay = true;

		stagePercent = Mathf.Round((stageKills/stageTotalSpawn)*100);
		if(stagePercent >= 70){
			if(playerStageUnlock == playerStage){
				if(playerStageUnlock < 32){
					playerStageUnlock ++;
					txtUnlock.text = "Next Stage Unlocked!";
					btnNextVictory.enabled = true;
				}else{
					txtUnlock.text = "Next Stage Already Unlocked!";
					btnNextVictory.enabled = true;
				}
			}else{
				txtUnlock.text = "Next Stage Already Unlocked!";
				btnNextVictory.enabled = true;
			}
		}else{
			btnNextVictory.enabled = false;
			txtUnlock.text = "Termination >70% to unlock next stage!";
		}

		//Victory Calculate
		float maxScore;

		maxScore = (stageKills/stageTotalSpawn)*(playerStage*100);
		stageScore = (int)Mathf.Round(stageExp + maxScore);
			
		playerScore = playerScore + stageScore;
		playerEXP = playerEXP + stageExp;


		playerOldLvl = playerLVL;
		while (playerEXP > playerExpNeeded && playerLVL < 100){	
			playerEXP = playerEXP - playerExpNeeded;
			playerLVL = playerLVL + 1;
			playerLvlUp = playerLvlUp + 1;
			playerExpNeeded = playerLVL*30+70;
		}

		if (playerLVL >= 100){
			playerEXP = 0;
		}

		GameSave();
		VictoryGroup.SetActive(true);
		txtScores.text = "Scores: "+stageScore;
		txtExp.text = "EXP: "+stageExp;
		txtTermination.text = "Termination: "+stagePercent+"%";
		if(playerLvlUp > 0)
			txtLeveling.text = "Cubot Level UP! "+playerOldLvl +" > "+ playerLVL;
		else
			txtLeveling.text = "Cubot Level : "+ playerLVL;
	}

	public void DisplayMenu () {
		if(menuGameOverDisplay == false && menuVictoryDisplay == false && PlayerIsDie == false){
			if (menuDisplay == false) {
				menuDisplay = true;
				menuGroup.SetActive(true);
				pauseGame();
			} else {
				menuDisplay = false;
				resumeGame();
				menuGroup.SetActive(false);
			}
		}
	}

	public void SoundChange() {
		if(playerSound == 1){
			playerSound = 0;
			PlayerPrefs.SetInt("playerSound", playerSound);
			PlayerPrefs.Save();
			AudioListener.volume = 0;
			btnSound.texture = btnSoundTextureOff;
		}else{
			playerSound = 1;
			PlayerPrefs.SetInt("playerSound", playerSound);
			PlayerPrefs.Save();
			AudioListener.volume = 0.6f;
			btnSound.texture = btnSoundTextureOn;
		}
	}
	
	public void SoundInitial() {
		if(playerSound == 1){
			AudioListener.volume = 0.6f;
			btnSound.texture = btnSoundTextureOn;
		}else{
			AudioListener.volume = 0;
			btnSound.texture = btnSoundTextureOff;
		}
	}

	public void About() {
		Application.OpenURL("http://www.studio.example/");
	}

	public void NextStage () {
		int NextStage = playerStage+1;
		PlayerPrefs.SetInt("playerStage", NextStage);
		PlayerPrefs.Save();
		txtUnlock.text = "Loading...";
		Application.LoadLevel(stageArray[NextStage].ToString());
	}

	public void Restart() {
		Application.LoadLevel(stageArray[playerStage].ToString());
	}

	public void ToStageSelection() {
		Application.LoadLevel("StageSelection");
	}

	//
	// other
	//
	public void enemyDie (int Exp) {
		if (PlayerIsDie == false){
			stageKills =  stageKills + 1;

			stageExp = stageExp + Exp;
			UpdatePlayerExp();
			if (stageKills + stageSelfKills >= stageTotalSpawn){
				pauseGame();
				DisplayVictory();
			}
		}
	}

	public void enemySelfKill(){
		stageSelfKills =  stageSelfKills + 1;
	}

	public void enemySpawn(){
		stageSpawned = stageSpawned + 1;
	}

	public void addEXP(int Exp) {
		stageExp = stageExp + Exp;
		UpdatePlayerExp();
	}

	public void UpdatePlayerExp() {
		guiPlayerExp.text = "Exp: "+stageExp;
	}

	public IEnumerator reduceHP (int hp) {
		playerHP = playerHP - hp;
		if (playerHP > 0){
			UpdatePlayerHP();
		}else{
			playerHP = 0;
			UpdatePlayerHP();
			//Display
			PlayerIsDie = true;
			Player.GetComponent<PlayerScript>().destroy();
			yield return new WaitForSeconds (1);
			pauseGame();
			GameOverGroup.SetActive(true);
			menuGameOverDisplay = true;
		}
	}

	public void addHP (int hp) {
		playerHP = playerHP + hp;
		if (playerHP >= playerMHP)
			playerHP = playerMHP;
		UpdatePlayerHP();
	}

	public void UpdatePlayerHP() {
		float width = (playerHP/playerMHP)*195;
		Rect inset = guiPlayerHP.pixelInset;
		inset.height = width;
		guiPlayerHP.pixelInset = inset;
	}

	public void FireMissile () {
		if (timeStop == false){
			playerMissile --;
			UpdatePlayerMissile();
		}
	}
	
	public void addMissile () {
		playerMissile = 10;
		UpdatePlayerMissile();
	}
	
	public void UpdatePlayerMissile() {
		guiPlayerMissile.text = playerMissile.ToString();
	}

	public void pauseGame(){
		timeStop = true;
		AudioListener.pause = true;
		Time.timeScale = 0;
	}

	public void resumeGame(){
		timeStop = false;
		AudioListener.pause = false;
		Time.timeScale = 1.0f;
	}
	
	public void GameSave(){
		PlayerPrefs.SetInt("playerScore", playerScore);
		PlayerPrefs.SetInt("playerLVL", playerLVL);
		PlayerPrefs.SetInt("playerEXP", playerEXP);
		PlayerPrefs.SetInt("playerStageUnlock", playerStageUnlock);
		PlayerPrefs.Save();
		print ("Game Saved");
	}
	
	public void OnApplicationPause(){
	}

	public void Main(){
		stageArray.Push("Stage5","Stage5-1","Stage6","Stage6-1","Stage7","Stage7-1","Stage8","Stage8-1","Stage8-2");
		stageArray.Push("Stage9","Stage9-1","Stage10","Stage10-1","Stage11","Stage11-1");
		stageArray.Push("Stage12","Stage13","Stage14","Stage15","Stage16","Stage17","Stage18","Stage19","stage-end");
	}
}
