/*
 * Drives the player. While GameManagerScript's static flags allow it, FixedUpdate fires Cannon
 * every playerFireSpeed fixed steps, and FireCannon2 fires a missile while any remain. Collisions
 * are matched by object name and either set grounded or reach the manager found in Start.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public GameObject Cannon;
	public GameObject Cannon2;
	bool grounded = false;
	int fireTime = 0;
	GameManagerScript GM;

	public void Start () {
		GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
	}

	public void FixedUpdate () {
		if (GameManagerScript.playerFireable == true && GameManagerScript.timeStop == false) {
			// Counts fixed steps: with playerFireSpeed 10 and a 0.02 s step, a shot leaves every
			// 0.2 s.
			fireTime++;
			if (fireTime >= GameManagerScript.playerFireSpeed) {
				Fire(Cannon, "Cannon");
				fireTime = 0;
			}
		}
	}

	public void Move (float x) {
		transform.Translate(x * GameManagerScript.playerStaticSpeed * Time.deltaTime, 0, 0);
	}

	public void Jump () {
		// grounded comes back only on touching Plane, so the player cannot jump again in mid-air.
		if (grounded == true) {
			rigidbody.AddForce(0, GameManagerScript.playerStaticJump, 0);
			grounded = false;
		}
	}

	public void FireCannon2 () {
		if (GameManagerScript.playerMissile > 0) {
			Fire(Cannon2, "Cannon2");
			GM.FireMissile();
		}
	}

	void Fire (GameObject shot, string shotName) {
		GameObject clone = (GameObject)Instantiate(shot, transform.position, Quaternion.identity);
		clone.name = shotName;
		// Each shot starts at the player's position, so it is kept from colliding with the
		// player's own collider.
		Physics.IgnoreCollision(clone.GetComponent<Collider>(), collider);
		clone.GetComponent<Rigidbody>().AddForce(0, 0, 1000);
		Destroy(clone, 3);
	}

	public void OnCollisionEnter (Collision col) {
		if (col.gameObject.name == "Plane") grounded = true;
		if (col.gameObject.name == "EnemyCannon") GM.StartCoroutine(GM.reduceHP(10));
		if (col.gameObject.name == "BuffHP") GM.addHP(10);
		if (col.gameObject.name == "BuffMissile") GM.addMissile();
	}

	public void destroy () {
		Destroy(gameObject);
	}
}
