/*
 * Spawns a stage's enemies: Start, a coroutine, gives the GameManager stageSpawn as the stage
 * total. Then it waits three seconds before each spawn, clones Enemy at a random x in -3.5..3.5
 * and z 50, names it "Enemy" and reports it, until GM.stageSpawned reaches stageSpawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EnemyGeneratorScript : MonoBehaviour {
	public GameObject Enemy;
	public int stageSpawn;
	GameManagerScript GM;
	public EnemyGeneratorScript() {
	}
	public virtual void Main() {
	}
	public virtual IEnumerator Start() {
		GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		GM.stageTotalSpawn = stageSpawn;
		while (GM.stageSpawned < stageSpawn) {
			yield return new WaitForSeconds(3F);
			var enemyPosition = new Vector3(UnityEngine.Random.Range(-3.5f, 3.5f), 0.5f, 50);
			GameObject clone = (GameObject)Instantiate(Enemy, enemyPosition, Quaternion.identity);
			clone.name = "Enemy";
			GM.enemySpawn();
		}
	}
}
