/*
 * Waits five seconds, then every five seconds may spawn a BuffHP or BuffMissile copy at a random x
 * between -3.5 and 3.5 and z 50. Each copy is named after its prefab field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BuffGeneratorScript : MonoBehaviour {
	public GameObject BuffHP;
	public GameObject BuffMissile;
	bool startSpawn;
	public BuffGeneratorScript() {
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
			// The integer overload of Range excludes its upper bound, so this yields 1, 2 or 3.
			// Only 1 and 2 have branches, so a roll of 3 spawns nothing and about one tick in
			// three stays empty.
			var randomBuff = UnityEngine.Random.Range(1, 4);
			GameObject buff = null;
			var buffPosition = new Vector3(UnityEngine.Random.Range(-3.5f, 3.5f), 0, 50);
			if (randomBuff == 1) {
				buff = (GameObject)Instantiate(BuffHP, buffPosition, Quaternion.identity);
				buff.name = "BuffHP";
			} else if (randomBuff == 2) {
				buff = (GameObject)Instantiate(BuffMissile, buffPosition, Quaternion.identity);
				buff.name = "BuffMissile";
			}
			yield return new WaitForSeconds(5F);
		}
	}
}
