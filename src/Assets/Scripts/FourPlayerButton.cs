/*
 * Draws a textured button on the lower right of the menu that, when clicked, requests the
 * "ChoiceCharacter" scene and records four players in the persistent GameStats object.
 */
using UnityEngine;

public class FourPlayerButton : MonoBehaviour {
	public GUISkin skinFourPlayerButton;
	public Texture2D fourPlayerButton;
	public GameStats gameStats;
	
	private float fourPlayerButtonWidth = 1024;
	private float fourPlayerButtonHeight = 768;
	
	private void OnGUI () {
		GUI.skin = skinFourPlayerButton;

		// Offsets and size scale with screen size against a 1024x768 base; at 1024x768 the button
		// sits at (612, 484) and measures 260 by 155.
		if (GUI.Button (new Rect (Screen.width / 2 + ((Screen.width / fourPlayerButtonWidth) * 100), Screen.height / 2 + ((Screen.width / fourPlayerButtonWidth) * 100), 
		                          (Screen.width / fourPlayerButtonWidth) * 260, (Screen.height / fourPlayerButtonHeight) * 155), fourPlayerButton)) {
				Application.LoadLevel ("ChoiceCharacter");
				gameStats = GameObject.FindGameObjectWithTag("GameStats").GetComponent(typeof(GameStats)) as GameStats;
				gameStats.GameMode = 4;
		}
	}
}
