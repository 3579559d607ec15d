/*
 * Drives a 20000-HP boss that advances to a random stopping depth, holds there while firing, and
 * then resumes its advance. Start picks targetZ, begins Shoot after three seconds, and ten seconds
 * later sets targetZ to -99, so nothing stops the advance until Update removes the boss past z -5.
 * While grounded on "Plane", the boss also hops at random. Hits, kill reporting and leaving the
 * field go through GameManagerScript as for the other enemies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Enemy11Boss : MonoBehaviour {
	int HP = 20000;
	int Exp = 2000;
	public GameObject EnemyExp;
	/// <summary>
	/// The start value of -99 leaves FixedUpdate pushing the boss forward until Start chooses a
	/// real stopping depth.
	/// </summary>
	float targetZ = -99;
	bool grounded;
	public GameObject Cannon;
	GameManagerScript GM;
	public Enemy11Boss() {
	}
	public virtual void Main() {
	}
	public virtual IEnumerator Start() {
		GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		// The integer overload gives 11 through 16, e.g. a roll of 13 makes the boss hold at z 13.
		targetZ = UnityEngine.Random.Range(11, 17);
		yield return new WaitForSeconds(3F);
		StartCoroutine_Auto(Shoot());
		yield return new WaitForSeconds(10F);
		// Once targetZ is -99, the z check in FixedUpdate stays true on the field, so the boss
		// keeps advancing.
		targetZ = -99;
	}
	public virtual void FixedUpdate() {
		int ran;
		if (grounded == true) {
			// Range(1, 40) returns 1 to 39, so a grounded boss hops with a one-in-39 chance each
			// physics step. Clearing grounded blocks another hop until the next "Plane" contact.
			ran = UnityEngine.Random.Range(1, 40);
			if (ran == 1) {
				this.rigidbody.AddForce(Vector3.up * 200);
				grounded = false;
			}
		}
		// While z is at or beyond targetZ, the boss is pushed forward. Once it overshoots, z is
		// snapped back to targetZ, which holds the boss at that depth.
		if (transform.position.z >= targetZ) {
			this.rigidbody.AddForce(0, 0, -20);
		} else {
			Vector3 position = transform.position;
			position.z = targetZ;
			transform.position = position;
		}
	}
	public virtual void Update() {
		if (transform.position.z < -5 || transform.position.y < -5) {
			GM.enemySelfKill();
			Destroy(gameObject);
		}
	}
	public virtual void OnCollisionEnter(Collision col) {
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
			var ran = UnityEngine.Random.Range(1, 3);
			if (ran == 1) {
				var CloneCannon = (GameObject)Instantiate(this.Cannon, transform.position, Quaternion.identity);
				CloneCannon.name = "EnemyCannon";
			}
			// The boss rolls for a shot every second, twice as often as the regular enemies.
			yield return new WaitForSeconds(1F);
		}
	}
}
