/*
 * A boss that slides toward negative z by 0.1 per physics step until it reaches targetZ. It then
 * sweeps between x = -3 and 3 while firing fans of shells. Start caches GameManagerScript and
 * waits eight seconds before starting Shoot. Player shells reduce HP, and CountHP reports the kill
 * with its exp; leaving bounds calls enemySelfKill.
 */
using UnityEngine;
using System.Collections;

public class Enemy18Script : MonoBehaviour {

	int HP = 100000;//条数
	int Exp = 10000;//和HP对应，取通关总EXP1/20左右
	float targetZ = 15;//boss移动到此位置
	public GameObject EnemyExp;//经验值
	bool grounded = false;
	
	public GameObject Cannon;//炮弹
	float forceX = 0.1f;

	private GameManagerScript GM;
	
	//自动获取关卡管理器GM
	IEnumerator Start () {
	GM = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		
		yield return new WaitForSeconds(8);
		StartCoroutine(Shoot());
	}

	void FixedUpdate () {
		// The direction flips at the edges: reaching x = 3 sets -0.1 and dropping below -3 sets
		// 0.1, so each pass reverses the sweep.
		if(transform.position.x >= 3)forceX = -0.1f;
		if(transform.position.x < -3)forceX = 0.1f;
		
		if(transform.position.z <= targetZ)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, targetZ);
			transform.Translate(new Vector3(forceX,0,0));
		}
		else transform.Translate(new Vector3(0,0,-0.1f));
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
			// i runs -3, -2.5 … 3, which gives 13 shells in a row 3 units ahead; the 3.1 bound
			// keeps 3 itself in the loop.
			for(float i = -3; i < 3.1f; i+=0.5f)
			{
				Vector3 cannonPos = transform.position;
				cannonPos += new Vector3 (i, 0, -3);//i在-3和3之间变化，形成扇形
				
				GameObject CloneCannon = Instantiate (Cannon, cannonPos, Quaternion.identity) as GameObject;
				CloneCannon.name = "EnemyCannon";				
			}
			// The integer Random.Range(1,5) waits 1 to 4 whole seconds between volleys.
			yield return new WaitForSeconds(Random.Range(1,5));
		}
	}
}
