/*
 * Draws a textured, screen-scaled button that loads the "GameMode" scene when clicked.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {
	public GUISkin skinPlayButton;
	public Texture2D playButton;
	
	private float playButtonWidth = 1024;
	private float playButtonHeight = 768;
	
	private void OnGUI () {
		GUI.skin = skinPlayButton;

		// At 1024x768 the button sits at (612, 384) and measures 350 by 165.
		if (GUI.Button (new Rect (Screen.width / 2 + ((Screen.width / playButtonWidth) * 100), (Screen.height / 2), (Screen.width / playButtonWidth) * 350, (Screen.height / playButtonHeight) * 165), playButton)) {
				Application.LoadLevel ("GameMode");
		}
	}
}
