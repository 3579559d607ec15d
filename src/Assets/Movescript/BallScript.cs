/*
 * Moves the object toward negative z at 20 units per second, caps its height at 2, and destroys it
 * once z drops below -5 or y drops below -5.
 */
using System;
using UnityEngine;

[Serializable]
public class BallScript : MonoBehaviour {
	public BallScript() {
	}
	public virtual void Main() {
	}
	public virtual void Update() {
		transform.Translate(0, 0, -Time.deltaTime * 20);
		if (transform.position.z < -5 || transform.position.y < -5) {
			Destroy(gameObject);
		}
		if (transform.position.y > 2) {
			Vector3 position = transform.position;
			position.y = 2;
			transform.position = position;
		}
	}
}
