/*
 * Moves a boss along a fixed vertical arc at x 0, z 34.19 by setting its position each physics
 * step. Physics forces therefore do not move it. Start finds the GameManager, waits 4 seconds,
 * then fires a shell on about half of the 2-second ticks. Player shells reduce HP, and zero HP
 * drops EnemyExp and reports the kill.
 */
using UnityEngine;
using System.Collections;

public class Enemy19Script : MonoBehaviour {

	int HP = 60000;//条数
	int Exp = 60000;//和HP对应，取通关总EXP1/20左右
	public float moveTime = -2;
	public GameObject EnemyExp;//经验值
	bool grounded = false;
	public GameObject Cannon;//炮弹
	private GameManagerScript GM;
	
	//自动获取关卡管理器GM
	IEnumerator Start () {
	GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		
		yield return new WaitForSeconds(4);
		StartCoroutine(Shoot());
	}

	void FixedUpdate () {
		// Inside FixedUpdate, deltaTime is the fixed step, so moveTime grows 0.1 per second. The
		// climb from -2 to 0 takes about 20 seconds.
		moveTime += 0.1f * Time.deltaTime;
		// Here y = 3.48 - 2cosh(moveTime). At -2 it is about -4.04, it peaks at 1.48 when moveTime
		// is 0, and it drops below -5 near 2.12. Update then treats that as out of bounds.
		transform.position = new Vector3(0, 3.48f - Mathf.Exp(moveTime) - Mathf.Exp(-moveTime), 34.19f);//根据双曲线方程，实现移动效果
	}
	
	void Update () {
		if(transform.position.z < -5 || transform.position.y < -5)
		{
			GM.enemySelfKill();
			Destroy (gameObject);//越界销毁
		}
	}
	
	void OnCollisionEnter (Collision col) {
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
			int ran = Random.Range(1,3);
			if(ran == 1)
			{
				GameObject CloneCannon = Instantiate (Cannon, transform.position, Quaternion.identity) as GameObject;
				CloneCannon.name = "EnemyCannon";
			}	
			yield return new WaitForSeconds(2);//2秒发射一次
		}
	}
}
