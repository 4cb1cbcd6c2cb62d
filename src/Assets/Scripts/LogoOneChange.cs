/*
 * Waits two seconds after the scene starts, then loads SplashScreenPibid.
 */
using System.Collections;
using UnityEngine;
public class LogoOneChange : MonoBehaviour {
	void Start() {
		StartCoroutine(ChangeScene());
	}
	IEnumerator ChangeScene() {
		yield return new WaitForSeconds(2);
		Application.LoadLevel ("SplashScreenPibid");
	}
}
