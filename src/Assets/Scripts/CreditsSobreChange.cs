/*
 * Waits five seconds after the scene starts, then loads the InitialMenu scene.
 */
using UnityEngine;
using System.Collections;

public class CreditsSobreChange : MonoBehaviour {

	void Start(){
		StartCoroutine(ChangeScene());
	}
	
	IEnumerator ChangeScene() {
		yield return new WaitForSeconds(5);
		Application.LoadLevel("InitialMenu");
	}	
}
