/*
 * Drives a boss that moves toward z 15 and holds there, jerks sideways at random, and sprays a
 * dense sweeping fan of shells. Start finds the GameManager, waits 4 seconds, then runs Shoot
 * until the object is destroyed. Player shells reduce HP through OnCollisionEnter. CountHP spawns
 * EnemyExp and reports the kill once HP reaches zero.
 */
using UnityEngine;
using System.Collections;

public class Enemy15Script : MonoBehaviour {

	int HP = 40000;//条数
	int Exp = 5000;//和HP对应，取通关总EXP1/20左右
	int moveTime = 0;
	float targetZ = 15;//boss移动到设定位置就会停下来。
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
		moveTime++;
		// Every 100 physics steps the boss gets one random sideways push of 400, left or right,
		// and then the counter restarts.
		if(moveTime >= 100)//状态更新时间
		{
			int ran = Random.Range(1,3);//1向左移动，2向右移动
			if(ran == 1) GetComponent<Rigidbody>().AddForce(-400, 0, 0);//向左移动
			else GetComponent<Rigidbody>().AddForce(400, 0, 0);//向右移动
			moveTime = 0;//清空时间，重新统计
		}
		
		// Once the boss passes below z 15 it is snapped back to 15 and no longer pushed forward.
		// It therefore holds there and never reaches the z < -5 bound checked in Update.
		if(transform.position.z < targetZ)//到达设定位置后固定Z轴
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, targetZ);
		}
		else GetComponent<Rigidbody>().AddForce(0, 0, -20);
	}
	
	void Update () {
		if(transform.position.z < -5 || transform.position.y < -5)
		{
			GM.enemySelfKill();
			Destroy (gameObject);//出边界销毁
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
		int cannonForce = -500;//左右摇摆炮弹：横向发射力度
		int cannonForceNum = 50;//左右摇摆炮弹：炮弹左右摇摆幅度
		while(!stopShooting)
		{

				Vector3 cannonPos = transform.position;
				cannonPos += new Vector3 (0, 0, -2);//发射位置偏移
				
				GameObject CloneCannon = Instantiate (Cannon, cannonPos, Quaternion.identity) as GameObject;
				CloneCannon.GetComponent<Rigidbody>().AddForce(cannonForce, 0, 0);//左右摇摆炮弹
				cannonForce += cannonForceNum;//左右摇摆炮弹
				// The sideways force moves 50 per shot: -500, -450 and so on up to 500. The next
				// value, 550, is clamped back to 500 and the step flips, so each end value is
				// fired on two shots in a row. A full sweep takes 21 distinct values, about 4
				// seconds at one shot per 0.2 s.
				if(cannonForce > 500)//左右摇摆炮弹
				{
					cannonForce = 500;
					cannonForceNum = -cannonForceNum;
				}
				if(cannonForce < -500)//左右摇摆炮弹
				{
					cannonForce = -500;
					cannonForceNum = -cannonForceNum;
				}
				CloneCannon.name = "EnemyCannon";	
			yield return new WaitForSeconds(0.2f);//使子弹更加的密集
		}
	}
}
