/*
 * Caches the helpScript found on the object named Main Camera at start.
 */
using UnityEngine;

public class helpBtnNext : MonoBehaviour {
	private helpScript GM;

	public void Start () {
		GM = GameObject.Find("Main Camera").GetComponent<helpScript>();
	}
}
