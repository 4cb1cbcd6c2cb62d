/*
 * Draws an image button between the baby and adult buttons. On an enabled click with selection 2,
 * it asks the Controller's current player to swap that object. In single-player mode it appends a
 * log row, 'T' after a swap or 'Y' when SelectionLength is not 3, and counts swaps on the virtual
 * opponent.
 */
using UnityEngine;
using System.IO;

public class BuyYoungButton : MonoBehaviour {

	public GUISkin skinBuyYoungButton;
	public Texture2D buyYoungButton;

	//hack
	GameObject gameObject;
	Controller controller;
	public AudioSource audio;

	float buyYoungButtonWidth = 1024;
	float buyYoungButtonHeight = 768;

	bool isEnabled = true;

	void OnGUI(){

		GUI.skin = skinBuyYoungButton;
		// At 1024x768 the rect is x=512+20=532, y=274, sized 110x110. Its right edge at 642 leaves
		// a 20-pixel gap before the adult button at 662.
		if(GUI.Button(new Rect(Screen.width/2 + Screen.width/buyYoungButtonWidth * 20,Screen.height/2-Screen.height/buyYoungButtonHeight * 110,Screen.width/buyYoungButtonWidth * 110,Screen.height/buyYoungButtonHeight * 110),buyYoungButton)){
			if(isEnabled){
				gameObject = GameObject.Find ("Controller");
				controller = gameObject.GetComponent<Controller>();
				// Any other selection does nothing here, unlike the baby button, which buys
				// instead.
				if(controller.thisPlayer.Selection == 2){
					if(controller.thisPlayer.SelectionLength == 3){
						controller.thisPlayer.SwapObject(2);
						// Sound plays only after a completed swap, never on the 'Y' path.
						audio.Play ();
						
						//log
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'T';3;" 
								+ controller.playerOne.ReturnObjects(1) + ";" 
								+ controller.playerOne.ReturnObjects(2) + ";"
								+ controller.playerOne.ReturnObjects(3) + ";"
								+ controller.playerOne.ReturnObjects(4) + ";"
								+ controller.playerOne.ReturnObjects(5) + ";");
							wfile.Close();
						}
						// The counter only moves after a swap, and only when the opponent has a
						// name.
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							if(controller.virtualOpponent.Name != null){
								controller.virtualOpponent.ChangedYoungs += 1;
							}
						}
					}
					else{
						//log
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'Y';3;" 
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
