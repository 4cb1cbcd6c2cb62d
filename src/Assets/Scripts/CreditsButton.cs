/*
 * Draws a credits image button and loads the Credits scene when it is clicked.
 */
using UnityEngine;

public class CreditsButton : MonoBehaviour {

	public GUISkin skinCreditsButton;
	public Texture2D creditsButton;

	float creditsButtonWidth = 1024;
	float creditsButtonHeight = 768;
	
	void OnGUI(){
		GUI.skin = skinCreditsButton;
		// Only the vertical 200 offset is in unscaled pixels. At 1024x768 the button is at 792,
		// 584.
		if(GUI.Button(new Rect(Screen.width/2 + Screen.width/creditsButtonWidth * 280, Screen.height/2+200,Screen.width/creditsButtonWidth * 170,Screen.height/creditsButtonHeight * 80),creditsButton)){
			Application.LoadLevel("Credits");
		}
	}
}
