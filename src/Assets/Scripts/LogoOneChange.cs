using System.Collections;
using UnityEngine;
public class LogoOneChange : MonoBehaviour {
	void Start() {
		StartCoroutine(Example());
	}
	IEnumerator Example() {
		yield return new WaitForSeconds(2);
		Application.LoadLevel ("SplashScreenPibid");
	}
}
