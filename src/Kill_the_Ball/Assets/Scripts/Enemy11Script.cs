/*
 * Drives a 550-HP enemy that a constant force pushes toward negative z, hops at random while
 * touching "Plane", and starts shooting four seconds after Start. Hits from "Cannon" or "Cannon2"
 * lower HP, and CountHP reports the kill with the Exp reward to the GameManagerScript. Leaving the
 * field past z -5 or below y -5 reports enemySelfKill instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Enemy11Script : MonoBehaviour {
	int HP = 550;
	int Exp = 32;
	public GameObject EnemyExp;
	bool grounded;
	public GameObject Cannon;
	GameManagerScript GM;
	public Enemy11Script() {
	}
	public virtual void Main() {
	}
	public virtual IEnumerator Start() {
		GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		yield return new WaitForSeconds(4F);
		StartCoroutine_Auto(Shoot());
	}
	public virtual void FixedUpdate() {
		int ran;
		if (grounded == true) {
			// Range(1, 40) returns 1 to 39, so a grounded enemy hops with a one-in-39 chance each
			// physics step. Setting grounded to false blocks another hop until it lands on "Plane"
			// again.
			ran = UnityEngine.Random.Range(1, 40);
			if (ran == 1) {
				this.rigidbody.AddForce(Vector3.up * 200);
				grounded = false;
			}
		}
		this.rigidbody.AddForce(0, 0, -15);
	}
	public virtual void Update() {
		if (transform.position.z < -5 || transform.position.y < -5) {
			GM.enemySelfKill();
			Destroy(gameObject);
		}
	}
	public virtual void OnCollisionEnter(Collision col) {
		// When HP is already zero or less, Destroy is pending, so later hits neither set grounded
		// nor report the kill a second time.
		if (HP > 0) {
			if (col.gameObject.name == "Plane") {
				grounded = true;
			}
			if (col.gameObject.name == "Cannon") {
				HP -= GameManagerScript.playerStaticPower1;
				CountHP();
			}
			if (col.gameObject.name == "Cannon2") {
				HP -= GameManagerScript.playerStaticPower2;
				CountHP();
			}
		}
	}
	public virtual void CountHP() {
		if (HP <= 0) {
			Instantiate(EnemyExp, transform.position, Quaternion.identity);
			GM.enemyDie(Exp);
			Destroy(gameObject);
		}
	}
	public virtual IEnumerator Shoot() {
		var stopShooting = false;
		while (!stopShooting) {
			// Returns 1 or 2, so each two-second tick fires an "EnemyCannon" shot with a
			// one-in-two chance until the object is destroyed.
			var ran = UnityEngine.Random.Range(1, 3);
			if (ran == 1) {
				var CloneCannon = (GameObject)Instantiate(this.Cannon, transform.position, Quaternion.identity);
				CloneCannon.name = "EnemyCannon";
			}
			yield return new WaitForSeconds(2F);
		}
	}
}
