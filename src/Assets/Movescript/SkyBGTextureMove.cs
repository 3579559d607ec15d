/*
 * Scrolls this object's main material texture along its vertical offset at 0.1 units per second of
 * game time; e.g. the offset is -1 after ten seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class SkyBGTextureMove : MonoBehaviour {
	public SkyBGTextureMove() {
	}
	public virtual void Main() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
		float offset = Time.time * 0.1f;
		this.renderer.material.SetTextureOffset("_MainTex", new Vector2(0, -offset));
	}
}
