/*
 * Waits five seconds, then spawns a copy of Block every five seconds at a random x between -3.5
 * and 3.5, height 0 and z 50, naming each copy "Block". Start sets startSpawn before launching
 * Spawn, because Spawn's loop runs only while that flag is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BlockGeneratorScript : MonoBehaviour {
	public GameObject Block;
	bool startSpawn;
	public BlockGeneratorScript() {
	}
	public virtual void Main() {
	}
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(5F);
		startSpawn = true;
		StartCoroutine_Auto(Spawn());
	}
	public virtual IEnumerator Spawn() {
		while (startSpawn) {
			var blockPosition = new Vector3(UnityEngine.Random.Range(-3.5f, 3.5f), 0, 50);
			GameObject clone = (GameObject)Instantiate(Block, blockPosition, Quaternion.identity);
			clone.name = "Block";
			yield return new WaitForSeconds(5F);
		}
	}
}
