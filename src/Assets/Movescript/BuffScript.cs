/*
 * Moves a pickup toward negative z at 20 units per second and destroys it once z drops below -5 or
 * when it touches an object named "Player". Objects named "Enemy" or "Enemy2" stop colliding with
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class BuffScript : MonoBehaviour {
	public BuffScript() {
	}
	public virtual void Main() {
	}
	public virtual void OnCollisionEnter(Collision col) {
		if (col.gameObject.name == "Player") {
			Destroy(gameObject);
		}
		if (col.gameObject.name == "Enemy" || col.gameObject.name == "Enemy2") {
			// The contact that raised this event has already happened, so the pair stops colliding
			// only from this point on.
			Physics.IgnoreCollision(col.collider, this.collider);
		}
	}
	public virtual void Start() {
	}
	public virtual void Update() {
		transform.Translate(0, 0, -Time.deltaTime * 20);
		if (transform.position.z < -5) {
			Destroy(gameObject);
		}
	}
}
