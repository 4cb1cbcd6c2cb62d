/*
 * Draws a button over the dice area. One enabled click rolls through the DiceResult object and
 * shows the value. In single-player mode the roll is also added to the virtual opponent's point
 * tallies and logged to log.txt. After a roll the button ignores clicks until IsPressed is set
 * back to false from outside.
 */
using UnityEngine;
using System.IO;

public class DiceButton : MonoBehaviour {

	public GUISkin skinDiceButton;
	public Texture2D diceButton;

	//hack
	GameObject gameObject;
	DiceResult diceResult;
	Controller controller;

	float diceButtonWidth = 1024;
	float diceButtonHeight = 768;

	bool isPressed = false;
	bool isEnabled = true;
	
	void OnGUI(){
		
		GUI.skin = skinDiceButton;
		// At 1024x768 the rect sits at 450,25 with size 150x200. Unlike the buy buttons, it is not
		// placed relative to screen center.
		if(GUI.Button(new Rect (Screen.width/diceButtonWidth * 450,Screen.height/diceButtonHeight * 25,Screen.width/diceButtonWidth * 150,Screen.height/diceButtonHeight * 200),"")){
			if(isEnabled){
				if(!isPressed){
					gameObject = GameObject.Find ("DiceResult");
					diceResult = gameObject.GetComponent<DiceResult>();
					// The roll is converted to a string for display, then read back through
					// GetDiceResult below.
					diceResult.SetDiceResult(diceResult.PlayDice() + ""); 

					//hack
					gameObject = GameObject.Find ("Controller");
					controller = gameObject.GetComponent<Controller>();
					if(controller.GameMode == 1){
						if(controller.virtualOpponent.Name != null){
							// PlayerPoints holds this roll, while PlayerTotalPoints accumulates
							// every roll.
							controller.virtualOpponent.PlayerPoints = diceResult.GetDiceResult();
							controller.virtualOpponent.PlayerTotalPoints += controller.virtualOpponent.PlayerPoints;

							//log
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							
							// Same row layout as the buy buttons, with 'S' and the dice value in
							// place of the letter and the item number.
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'S';" + diceResult.GetDiceResult() + ";"
								+ controller.playerOne.ReturnObjects(1) + ";" 
								+ controller.playerOne.ReturnObjects(2) + ";"
								+ controller.playerOne.ReturnObjects(3) + ";"
								+ controller.playerOne.ReturnObjects(4) + ";"
								+ controller.playerOne.ReturnObjects(5) + ";");
							wfile.Close();
						}
					}
					// Set in every mode, so only one roll is accepted until IsPressed is reset.
					isPressed = true;
				}
			}
		}
	}
	
	void Start () {	
	}
		
	public bool IsPressed
	{
		get{return isPressed;}
		set{isPressed = value;}
	}
	
	public bool IsEnabled
	{
		get{return isEnabled;}
		set{isEnabled = value;}
	}
		
	void Update () {
	}
}
