/*
 * Scrolls this renderer's main texture vertically, offset decreasing 0.02 per second.
 */
using UnityEngine;

public class PlaneTextureMove3 : MonoBehaviour {

	public void Start () {

	}

	public void Update () {
		float offset = Time.time * 0.02f;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(0,-offset));
	}
}
