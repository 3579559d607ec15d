/*
 * Keeps this object's height offset from the target fixed while leaving its x and z alone; e.g.
 * starting at y 5 with the target at y 1, a target rise to 3 moves this object to 7.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraScript : MonoBehaviour {
	public Transform target;
	float oy;
	float ty;
	public CameraScript() {
	}
	public virtual void Main() {
	}
	public virtual void Start() {
		oy = this.transform.position.y;
		ty = target.position.y;
	}
	public virtual void Update() {
		if (this.target) {
			float dy = target.position.y - ty;
			float ny = oy + dy;
			Vector3 position = this.transform.position;
			position.y = ny;
			this.transform.position = position;
		}
	}
}
