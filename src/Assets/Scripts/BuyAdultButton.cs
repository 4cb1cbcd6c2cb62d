/*
 * Draws an image button just right of screen center. When it is clicked while enabled, it asks the
 * scene's Controller for the current player and, if that player's selection is 3, tries to swap
 * it. In single-player mode each attempt also appends one row to log.txt: 'T' after a swap, or 'Y'
 * when SelectionLength is not 3. Position and size are laid out for 1024x768 and scaled to the
 * real screen.
 */
using UnityEngine;
using System.IO;

public class BuyAdultButton : MonoBehaviour {

	public GUISkin skinBuyAdultButton;
	public Texture2D buyAdultButton;

	//hack
	GameObject gameObject;
	Controller controller;
	public AudioSource audio;

	float buyAdultButtonWidth = 1024;
	float buyAdultButtonHeight = 768;

	bool isEnabled = true;

	void OnGUI(){

		GUI.skin = skinBuyAdultButton;
		// Screen.width/1024 is the horizontal scale. At 1024x768 the rect is x=512+150=662,
		// y=384-110=274, sized 110x110; at 2048x1536 every value doubles.
		if(GUI.Button(new Rect(Screen.width/2 + Screen.width/buyAdultButtonWidth * 150,Screen.height/2-Screen.height/buyAdultButtonHeight * 110,Screen.width/buyAdultButtonWidth * 110,Screen.height/buyAdultButtonHeight * 110),buyAdultButton)){
			// The button is still drawn when disabled; only its clicks are ignored. Controller
			// switches this flag through IsEnabled.
			if(isEnabled){
				gameObject = GameObject.Find ("Controller");
				controller = gameObject.GetComponent<Controller>();
				// Any other selection does nothing. The swap needs both selection 3 and a
				// SelectionLength of 3.
				if(controller.thisPlayer.Selection == 3){
					if(controller.thisPlayer.SelectionLength == 3){
						controller.thisPlayer.SwapObject(3);
						audio.Play ();

						//log
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							// Row layout: quoted name; round; quoted HH:mm:ss time; quoted letter;
							// 4; then ReturnObjects(1) to (5), each followed by a semicolon. The
							// 'Y' row below differs only in its letter.
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'T';4;" 
								+ controller.playerOne.ReturnObjects(1) + ";" 
								+ controller.playerOne.ReturnObjects(2) + ";"
								+ controller.playerOne.ReturnObjects(3) + ";"
								+ controller.playerOne.ReturnObjects(4) + ";"
								+ controller.playerOne.ReturnObjects(5) + ";");
							wfile.Close();
						}
					}
					else{
						//log
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'Y';4;" 
								+ controller.playerOne.ReturnObjects(1) + ";" 
								+ controller.playerOne.ReturnObjects(2) + ";"
								+ controller.playerOne.ReturnObjects(3) + ";"
								+ controller.playerOne.ReturnObjects(4) + ";"
								+ controller.playerOne.ReturnObjects(5) + ";");
							wfile.Close();
						}
					}
				}
			}
		}
	}

	public bool IsEnabled
	{
		get{return isEnabled;}
		set{isEnabled = value;}
	}
}
