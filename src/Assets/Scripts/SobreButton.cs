/*
 * Draws an image button on each OnGUI pass and loads the Sobre scene when it is clicked.
 */
using UnityEngine;

public class SobreButton : MonoBehaviour {

	public GUISkin skinSobreButton;
	public Texture2D sobreButton;
	private float sobreButtonWidth = 1024f;
	private float sobreButtonHeight = 768f;


	void OnGUI()
	{
		GUI.skin = skinSobreButton;
		// The horizontal offset and the size scale with the screen, but the drop below centre is a
		// fixed 200 pixels; at 1024x768 the rect is 612, 584, 170 by 80.
		if (GUI.Button (new Rect(Screen.width/2 + Screen.width/sobreButtonWidth * 100f , Screen.height/2 + 200,Screen.width/sobreButtonWidth *170 , Screen.height/sobreButtonHeight *80), sobreButton)) {
			Application.LoadLevel("Sobre");
		}
	}
	
}
