/*
 * Looks up and keeps the helpScript component of the Main Camera object.
 */
using UnityEngine;

public class helpBtnPrev : MonoBehaviour {
	private helpScript GM;

	public void Start () {
		GM = GameObject.Find("Main Camera").GetComponent<helpScript>();
	}
}
