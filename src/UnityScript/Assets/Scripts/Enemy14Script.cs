/*
 * A rigidbody enemy pushed steadily toward negative z that fires paired shells and dies to player
 * shells. Start caches the GameManagerScript and starts the Shoot loop three seconds later.
 * OnCollisionEnter lowers HP, and CountHP reports the kill and exp to that manager. Update reports
 * enemySelfKill instead when the enemy leaves bounds.
 */
using UnityEngine;
using System.Collections;

public class Enemy14Script : MonoBehaviour {

	int HP = 800;//条数
	int Exp = 45;//和HP对应，取通关总EXP1/20左右
	public GameObject EnemyExp;//经验值
	bool grounded = false;
	
	public GameObject Cannon;//炮弹

	private GameManagerScript GM;
	
	//自动获取关卡管理器GM
	IEnumerator Start () {
	GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		
		yield return new WaitForSeconds(3);
		StartCoroutine(Shoot());
	}
	
	void FixedUpdate () {
		GetComponent<Rigidbody>().AddForce(0, 0, -34);
	}
	
	void Update () {
		if(transform.position.z < -5 || transform.position.y < -5)
		{
			GM.enemySelfKill();
			Destroy (gameObject);//出边界销毁
		}
	}
		
	void OnCollisionEnter (Collision col) {
		// Destroy only takes effect at the end of the frame, so this guard stops a second hit in
		// the same frame from spawning exp and reporting the kill twice.
		if (HP > 0)//还有寿命
		{
			if(col.gameObject.name == "Cannon")
			{
				HP = HP - GameManagerScript.playerStaticPower1;//炮弹碰撞，HP减少
				CountHP();//计算HP
			}
			if(col.gameObject.name == "Cannon2")
			{
				HP = HP - GameManagerScript.playerStaticPower2;//炮弹碰撞，HP减少
				CountHP();//计算HP
			}
		}
	}
	
	void CountHP()
	{
			if (HP <= 0) 
			{
				Instantiate (EnemyExp, transform.position, Quaternion.identity);
				GM.enemyDie(Exp);
				Destroy (gameObject);
			}
	}

	IEnumerator Shoot()
	{
		bool stopShooting = false;
		while(!stopShooting)
		{
			// The integer overload returns 1 or 2, so each two-second tick fires a pair with a
			// one-in-two chance.
			int ran = Random.Range(1,3);
			if(ran == 1)
			{
				Vector3 cannonPos = transform.position;
				cannonPos += new Vector3 (-0.5f, 0, 0);
				
				GameObject CloneCannon = Instantiate (Cannon, cannonPos, Quaternion.identity) as GameObject;
				// The name differs from "Cannon" and "Cannon2", so enemy collision checks here
				// never count it as player damage.
				CloneCannon.name = "EnemyCannon";
				
				Vector3 cannonPos2 = transform.position;
				cannonPos2 += new Vector3 (0.5f, 0, 0);
				
				GameObject CloneCannon2 = Instantiate (Cannon, cannonPos2, Quaternion.identity) as GameObject;
				CloneCannon2.name = "EnemyCannon";
			}	
			yield return new WaitForSeconds(2);
		}
	}
}
