/*
 * Scrolls this object's main material texture along its vertical offset at 0.5 units per second of
 * game time; e.g. the offset is -1 after two seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class PlaneTextureMove1 : MonoBehaviour {
	public PlaneTextureMove1() {
	}
	public virtual void Main() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
		float offset = Time.time * 0.5f;
		this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
	}
}
