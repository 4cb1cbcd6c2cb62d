/*
 * Draws an image button that ends at screen center and acts on the current player through the
 * Controller on an enabled click. With selection 1 it swaps when SelectionLength is 3 and
 * otherwise only logs; with any other selection it adds item 2 to the player's inventory. In
 * single-player mode it also counts swaps and purchases on the virtual opponent and appends rows
 * to log.txt.
 */
using UnityEngine;
using System.IO;

public class BuyBabyButton : MonoBehaviour {

	public GUISkin skinBuyBabyButton;
	public Texture2D buyBabyButton;

	//hack
	GameObject gameObject;
	Controller controller;
	public AudioSource audio;

	float buyBabyButtonWidth = 1024;
	float buyBabyButtonHeight = 768;

	bool isEnabled = true;

	void OnGUI(){

		GUI.skin = skinBuyBabyButton;
		// The rect's right edge sits on screen center. At 1024x768 it is x=512-110=402, y=274,
		// sized 110x110.
		if(GUI.Button(new Rect(Screen.width/2 - Screen.width/buyBabyButtonWidth * 110,Screen.height/2 - Screen.height/buyBabyButtonHeight * 110, Screen.width/buyBabyButtonWidth * 110,Screen.height/buyBabyButtonHeight * 110),buyBabyButton)){
			if(isEnabled){
				// The field named gameObject hides the inherited gameObject property, so here it
				// holds the found Controller object, not this button's own.
				gameObject = GameObject.Find ("Controller");
				controller = gameObject.GetComponent<Controller>();
				if(controller.thisPlayer.Selection == 1){
					if(controller.thisPlayer.SelectionLength == 3){
						controller.thisPlayer.SwapObject(1);
						audio.Play ();

						//log
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'T';2;" 
								+ controller.playerOne.ReturnObjects(1) + ";" 
								+ controller.playerOne.ReturnObjects(2) + ";"
								+ controller.playerOne.ReturnObjects(3) + ";"
								+ controller.playerOne.ReturnObjects(4) + ";"
								+ controller.playerOne.ReturnObjects(5) + ";");
							wfile.Close();
						}

						// The Name check guards the counter. In single-player mode Controller
						// names the opponent in Start, so the check passes.
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							if(controller.virtualOpponent.Name != null){
								controller.virtualOpponent.ChangedBabies += 1;
							}
						}
					}
					else{
						//log
						if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
							// Written when selection is 1 but SelectionLength is not 3. No swap
							// happens and no sound plays.
							string path = Application.persistentDataPath + "/log.txt";
							StreamWriter wfile = new StreamWriter(path,true);
							wfile.WriteLine("'" + controller.playerOne.name + "';" + controller.round + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'Y';2;" 
								+ controller.playerOne.ReturnObjects(1) + ";" 
								+ controller.playerOne.ReturnObjects(2) + ";"
								+ controller.playerOne.ReturnObjects(3) + ";"
								+ controller.playerOne.ReturnObjects(4) + ";"
								+ controller.playerOne.ReturnObjects(5) + ";");
							wfile.Close();
						}
					}
				}
				else{
					// Reached for any selection other than 1. This purchase path writes no log
					// row.
					controller.AddPlayerInventory(2);
					if(controller.GameMode == 1){ //PlayerOne x VirtualOpponent
						if(controller.virtualOpponent.Name != null){
							controller.virtualOpponent.PurchasedBabies += 1;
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
