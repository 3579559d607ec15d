/*
 * A boss that drifts toward negative z until it reaches targetZ, then holds there while random
 * pushes jostle it sideways and up. It sprays single shells every half second. Start caches
 * GameManagerScript and starts Shoot after four seconds. Player shells lower HP, and CountHP drops
 * exp and reports the kill; leaving bounds reports enemySelfKill instead.
 */
using UnityEngine;
using System.Collections;

public class Enemy17Script : MonoBehaviour {

	int HP = 80000;//条数
	int Exp = 8000;//和HP对应，取通关总EXP1/20左右
	int moveTime = 0;
	float targetZ = 15;//boss移动到此位置停止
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
		// Every 120 physics steps (2.4 s at Unity's default 0.02 s step), a force with x in
		// -400..399 and y in 200..399 is applied, and then the counter restarts.
		if(moveTime >= 120)//更新移动状态时间
		{
			GetComponent<Rigidbody>().AddForce(Random.Range(-400,400), Random.Range(200,400), 0);//左右或上下移动
			moveTime = 0;
		}
		
		// Once past targetZ, z is snapped back every step, so the boss stays at z = 15 rather than
		// drifting on.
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

		while(!stopShooting)
		{
			// The integer range gives a sideways force from -500 to 499, which spreads the shots
			// to the left and right.
			int cannonForce = Random.Range(-500,500);//随机左右横向移动
				Vector3 cannonPos = transform.position;
				cannonPos += new Vector3 (0, 0, -2);//偏移位置
				
				GameObject CloneCannon = Instantiate (Cannon, cannonPos, Quaternion.identity) as GameObject;
				CloneCannon.GetComponent<Rigidbody>().AddForce(cannonForce, 0, 0);
				CloneCannon.name = "EnemyCannon";		
			yield return new WaitForSeconds(0.5f);
		}
	}
}
