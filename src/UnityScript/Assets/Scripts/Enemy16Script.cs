/*
 * Drives an enemy that pushes forward along negative z, jerks sideways at random, and fires a
 * shell after a random pause of whole seconds. Start finds the GameManager, waits 4 seconds, then
 * starts Shoot. Player shells lower HP, and zero HP spawns EnemyExp and reports Exp to the
 * GameManager. Outside code can set where it stops through UpdateTargetZ.
 */
using UnityEngine;
using System.Collections;

public class Enemy16Script : MonoBehaviour {

	int HP = 10000;//条数
	int Exp = 1000;//和HP对应，取通关总EXP1/20左右
	int moveTime = 0;
	float targetZ = -99;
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
		if(moveTime >= 100)
		{
			int ran = Random.Range(1,3);//1向左移动，2向右移动
			if(ran == 1) GetComponent<Rigidbody>().AddForce(-400, 0, 0);//向左移动
			else GetComponent<Rigidbody>().AddForce(400, 0, 0);//向右移动
			moveTime = 0;
		}
		
		// With the default -99 this clamp never triggers, because Update destroys the enemy as
		// soon as z drops under -5. Only a value set through UpdateTargetZ makes it stop earlier.
		if(transform.position.z < targetZ)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, targetZ);
		}
		else GetComponent<Rigidbody>().AddForce(0, 0, -20);
	}
	
	void Update () {
		if(transform.position.z < -5 || transform.position.y < -5)
		{
			GM.enemySelfKill();
			Destroy (gameObject);//超出部分销毁所在位置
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
				Vector3 cannonPos = transform.position;
				// The shell spawns 2 units ahead along negative z, the direction the enemy
				// travels.
				cannonPos += new Vector3 (0, 0, -2);//偏移炮弹位置，使炮弹发射位置不是敌机中心
				
				GameObject CloneCannon = Instantiate (Cannon, cannonPos, Quaternion.identity) as GameObject;
				CloneCannon.name = "EnemyCannon";		
			yield return new WaitForSeconds(Random.Range(1,4));//随机等待1到3秒
		}
	}

	/// <summary>
	/// Replaces the z at which FixedUpdate stops the forward push. FixedUpdate reads it on the next
	/// physics step.
	/// </summary>
	public void UpdateTargetZ(float tz)
	{
		targetZ = tz;	
	}
}
