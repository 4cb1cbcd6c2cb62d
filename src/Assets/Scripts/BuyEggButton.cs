/*
 * Draws an egg image button scaled to the screen. When it is clicked while enabled, it finds the
 * Controller object and adds one to the player inventory.
 */
using UnityEngine;

public class BuyEggButton : MonoBehaviour {

	public GUISkin skinBuyEggButton;
	public Texture2D buyEggButton;

	//hack
	GameObject gameObject;
	Controller controller;
	
	float buyEggButtonWidth = 1024;
	float buyEggButtonHeight = 768;

	bool isEnabled = true;

	void OnGUI(){

		GUI.skin = skinBuyEggButton;
		// Sizes come from a 1024x768 layout. At that resolution the button sits at x 272, y 274
		// and is 110 by 110.
		if(GUI.Button(new Rect(Screen.width/2 - Screen.width/buyEggButtonWidth * 240,Screen.height/2-Screen.height/buyEggButtonHeight * 110,Screen.width/buyEggButtonWidth * 110,Screen.height/buyEggButtonHeight * 110),buyEggButton)){
			if(isEnabled){
				gameObject = GameObject.Find ("Controller");
				controller = gameObject.GetComponent<Controller>();
				controller.AddPlayerInventory(1);
			}
		}
	}

	public bool IsEnabled
	{
		get{return isEnabled;}
		set{isEnabled = value;}
	}
}
