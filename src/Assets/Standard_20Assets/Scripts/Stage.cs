/*
 * Loads a stage when a touch ends on this object's GUI texture.
 */
using UnityEngine;

public class Stage : MonoBehaviour {

	public StageSelectionScript GM;

	public void Start () {
		GM = GameObject.Find("Main Camera").GetComponent<StageSelectionScript>();
	}

	public void Update () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position)){
				sendStage();
			}
		}
	}

	public void sendStage () {
		// Object names must be integers like "3"; any other name makes int.Parse throw.
		var StageToLoad = int.Parse(transform.name);
		GM.LoadStage(StageToLoad);
	}
}
