using UnityEngine;
using System.Collections;

public class CreditsSobreChange : MonoBehaviour {

	void Start(){
		StartCoroutine(Example());
	}
	
	IEnumerator Example() {
		yield return new WaitForSeconds(5);
		Application.LoadLevel("InitialMenu");
	}	
}
