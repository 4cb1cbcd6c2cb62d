/*
 * Draws a textured end-turn button and, on a click while enabled after the dice button was
 * pressed, plays a sound and acts on the dice result. In game mode 1 it appends a log line. A zero
 * result lists the current player's inventory, passes the turn and clears the dice press. A
 * nonzero result keeps the turn.
 */
using System;
using System.IO;
using UnityEngine;

public class EndTurnButton : MonoBehaviour {
	public GUISkin skinEndTurnButton;
	public Texture2D endTurnButton;
	private GameObject gameObject;
	private DiceButton diceButton;
	private DiceResult diceResult;
	private Controller controller;
	public GameStats gameStats;
	public LoadGameStats loadGameStats;
	public AudioSource audio;

	/// <summary>
	/// Reference resolution that the button's pixel offsets and sizes are scaled from.
	/// </summary>
	private float endTurnButtonWidth = 1024;
	private float endTurnButtonHeight = 768;

	private bool isEnabled = true;
	
	private void OnGUI () {
		GUI.skin = skinEndTurnButton;

		// Scaled rect: on a 2048x1536 screen it sits at x 1808, y 716, size 180x140.
		if (GUI.Button (new Rect (Screen.width - (Screen.width / endTurnButtonWidth) * 120, Screen.height - (Screen.height / endTurnButtonHeight) * 410, 
		                          (Screen.width / endTurnButtonWidth) * 90, (Screen.height / endTurnButtonHeight) * 70), endTurnButton)) {
			if (IsEnabled) {
				gameObject = GameObject.Find ("DiceButton");
				diceButton = gameObject.GetComponent (typeof(DiceButton)) as DiceButton;
				
				gameObject = GameObject.Find ("GameStats");
				gameStats = gameObject.GetComponent (typeof(GameStats)) as GameStats;

				// Without a dice press the click does nothing; the press is cleared only on a zero
				// result.
				if (diceButton.IsPressed) {
					gameObject = GameObject.Find("DiceResult");
					diceResult = gameObject.GetComponent(typeof(DiceResult)) as DiceResult;

					// Opened in append mode, so each logged turn adds a line to log.txt.
					string path = Application.persistentDataPath + "/log.txt";
					StreamWriter sw = new StreamWriter(path, true);

					gameObject = GameObject.Find("Controller");
					controller = gameObject.GetComponent(typeof(Controller)) as Controller;

					audio.Play();

					if (diceResult.GetDiceResult () == 0) {
						if (gameStats.GameMode == 1) {
							// Fields: player one's name, round, time, 'F', 0, then object counts 1
							// to 5.
							sw.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + DateTime.Now.ToString("HH:mm:ss") + "';" + "'F';" + 0 + ";" + controller.playerOne.ReturnObjects(1) + ";" + controller.playerOne.ReturnObjects(2) + ";" + controller.playerOne.ReturnObjects(3) + ";"
							             + controller.playerOne.ReturnObjects(4) + ";" + controller.playerOne.ReturnObjects(5) + ";");
							sw.Close ();
						}

						controller.thisPlayer.ListInventory();
						controller.NextTurn ();
						diceButton.IsPressed = false;
					}
					else {
						if (gameStats.GameMode == 1) {
							sw.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + DateTime.Now.ToString("HH:mm:ss") + "';" + "'W';" + diceResult.GetDiceResult() + ";" + controller.playerOne.ReturnObjects(1) + ";" + controller.playerOne.ReturnObjects(2)
							             + ";" + controller.playerOne.ReturnObjects(3) + ";"  + controller.playerOne.ReturnObjects(4) + ";" + controller.playerOne.ReturnObjects(5) + ";");
							sw.Close ();
						}
					}

					sw.Close ();
				}
			}
		}
	}

	/// <summary>
	/// While false, clicks on the button are ignored.
	/// </summary>
	public bool IsEnabled {
		get {
			return isEnabled;
		}
		set {
			isEnabled = value;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
