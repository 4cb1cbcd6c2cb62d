/*
 * Shows the winner message taken from scene arguments, then returns to InitialMenu after five
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class EndGameChange : MonoBehaviour {

	public Text messageText;
    public GameObject gameObject;
    public Player player;
	public System.Collections.Hashtable arguments;

	void Awake(){
    
		// Runs in Awake so the arguments are ready before Start reads them.
		arguments = SceneManager.GetSceneArguments();
	}

	void Start(){

		//load as dictionary elements
		foreach(string name in arguments.Values)
		{    	
			messageText = GameObject.FindObjectOfType<Text>();
			messageText.text = name + " venceu a partida!";
		}		
		
		StartCoroutine(ChangeScene());
	}
	
	IEnumerator ChangeScene() {
		yield return new WaitForSeconds(5);
		Application.LoadLevel("InitialMenu");
	}	
}
