/*
 * Lets the player drag the stage-selection group sideways. A touch that begins on this object's
 * GUI texture saves the pointer x and the group x. While pressed, each frame moves the group by
 * the pointer's travel and clamps it between MaxX and 0.2. A touch that ends on the texture stops
 * the drag.
 */
using UnityEngine;

public class StageBackground : MonoBehaviour {
	public GameObject StageGroup;
	public StageSelectionScript GM;
	private bool pressed;
	private float mouseOX;
	private float offset;
	private float StageOX;
	private float MaxX;

	public void Awake () {
		Vector3 pos = StageGroup.transform.position;
		pos.x = 0.2f;
		StageGroup.transform.position = pos;
		GM = GameObject.Find("Main Camera").GetComponent<StageSelectionScript>();
	}

	public void Start () {
		// Integer division comes first. With 7 unlocked, 7/3 = 2, minus 1 is 1, so MaxX = -0.2 +
		// 0.2 = 0. With 1 to 5 unlocked the result is 0.2, so there is no scrolling.
		MaxX = Mathf.Max(StageSelectionScript.playerStageUnlock / 3 - 1, 0) * 0.2f;
		MaxX = -MaxX + 0.2f;
		print (StageSelectionScript.playerStageUnlock +"/"+ MaxX);
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest (touch.position)){	touchDown();}
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position)){	touchUp();}
		}

		if (pressed == true){
			// A drag of 200 pixels shifts the group by 0.2 from where it was at touchDown.
			offset = (Input.mousePosition.x - mouseOX) / 1000;
			Vector3 pos = StageGroup.transform.position;
			pos.x = StageOX + offset;
			StageGroup.transform.position = pos;
			if (StageGroup.transform.position.x > 0.2f){
				pos = StageGroup.transform.position;
				pos.x = 0.2f;
				StageGroup.transform.position = pos;
			}
			if (StageGroup.transform.position.x < MaxX){
				pos = StageGroup.transform.position;
				pos.x = MaxX;
				StageGroup.transform.position = pos;
			}
		}
	}

	public void touchDown () {
		mouseOX = Input.mousePosition.x;
		StageOX = StageGroup.transform.position.x;
		pressed = true;
	}

	public void touchUp() {
		pressed = false;
	}

	public void moveObj() {

	}
}
