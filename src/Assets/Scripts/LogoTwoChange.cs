/*
 * Waits two seconds after the scene starts, then loads InitialMenu.
 */
using System.Collections;
using UnityEngine;

public class LogoTwoChange : MonoBehaviour {
	void Start() {
		StartCoroutine(ChangeScene());
	}
	IEnumerator ChangeScene() {
		yield return new WaitForSeconds(2);
		Application.LoadLevel ("InitialMenu");
	}
}
