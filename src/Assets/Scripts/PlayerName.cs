/*
 * Exposes one GUIText as the shown player name; Awake stores the latest instance statically, and
 * both methods act on that stored instance.
 */
using UnityEngine;

public class PlayerName : MonoBehaviour {
	public static PlayerName instance;

	void Awake(){
		instance = this;
	}

	public void SetName(string _name) {
		instance.GetComponent<GUIText>().text = _name;
	}

	public string GetName() {
		return instance.GetComponent<GUIText>().text+"";
	}
	
	void Start () {
	}
	
	void Update () {
	}
}
