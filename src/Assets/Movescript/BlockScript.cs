/*
 * Slides the object toward negative z at 20 units per second and destroys it once z drops below
 * -5.
 */
using System;
using UnityEngine;

[Serializable]
public class BlockScript : MonoBehaviour {
	public BlockScript() {
	}
	public virtual void Main() {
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
