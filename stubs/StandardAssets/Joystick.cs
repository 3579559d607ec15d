// Stand-in for the Joystick script of Unity's Standard Assets (Mobile), written from GameManagerScript's calls:
// a touch control on an object with a GUITexture. While a touch that has not ended rests on the texture,
// IsFingerDown() is true and position is its offset from the centre over half the size, each axis in -1..1.
using UnityEngine;

public class Joystick : MonoBehaviour {
	public Vector2 position;
	bool fingerDown;

	void Update () {
		fingerDown = false;
		position = new Vector2(0, 0);
		Rect rect = guiTexture.GetScreenRect();
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && guiTexture.HitTest (touch.position)) {
				fingerDown = true;
				position.x = Mathf.Clamp((touch.position.x - rect.x) / (rect.width / 2) - 1, -1, 1);
				position.y = Mathf.Clamp((touch.position.y - rect.y) / (rect.height / 2) - 1, -1, 1);
			}
		}
	}

	public bool IsFingerDown () {
		return fingerDown;
	}
}
