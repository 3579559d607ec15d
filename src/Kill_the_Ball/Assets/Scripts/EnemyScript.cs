/*
 * Drives a 300-HP enemy that a force of speed pushes toward negative z and whose height is capped
 * at 2. It stops colliding with other objects named "Enemy". Hits from "Cannon" or "Cannon2" lower
 * HP. A fatal hit spawns EnemyExp and reports Exp to the GameManagerScript, and leaving the field
 * past z -5 or below y -5 reports enemySelfKill instead.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyScript : MonoBehaviour {
	int speed = 20;
	int HP = 300;
	int Exp = 10;
	public GameObject EnemyExp;
	GameManagerScript GM;
	public EnemyScript() {
	}
	public virtual void Main() {
	}
	public virtual void Start() {
		GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
	}
	public virtual void FixedUpdate() {
		this.rigidbody.AddForce(0, 0, -speed);
	}
	public virtual void Update() {
		if (transform.position.z < -5 || transform.position.y < -5) {
			GM.enemySelfKill();
			Destroy(gameObject);
		}
		if (transform.position.y > 2) {
			Vector3 position = transform.position;
			position.y = 2;
			transform.position = position;
		}
	}
	public virtual void OnCollisionEnter(Collision col) {
		if (col.gameObject.name == "Enemy") {
			// This check comes before the HP test, so enemies stop colliding with each other even
			// after this enemy's HP is spent.
			Physics.IgnoreCollision(col.collider, this.collider);
		}
		// A spent enemy is already pending destruction, so skipping here keeps enemyDie from
		// running twice.
		if (HP <= 0) return;
		if (col.gameObject.name == "Cannon") {
			HP -= GameManagerScript.playerStaticPower1;
		}
		if (col.gameObject.name == "Cannon2") {
			HP -= GameManagerScript.playerStaticPower2;
		}
		if (HP <= 0) {
			Instantiate(EnemyExp, transform.position, Quaternion.identity);
			// Destroy takes effect at the end of the frame, so the enemyDie call below still runs
			// with GM intact.
			Destroy(gameObject);
			GM.enemyDie(Exp);
		}
	}
}
