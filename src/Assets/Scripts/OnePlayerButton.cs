/*
 * Draws a textured button on the upper left that, when clicked, requests the "ChoiceCharacter"
 * scene and sets the persistent GameStats to one player.
 */
using UnityEngine;

public class OnePlayerButton : MonoBehaviour {
	public GUISkin skinOnePlayerButton;
	public Texture2D onePlayerButton;
	public GameStats gameStats;
	
	private float onePlayerButtonWidth = 1024;
	private float onePlayerButtonHeight = 768;
	
	private void OnGUI () {
		GUI.skin = skinOnePlayerButton;

		// At 1024x768 the button sits at (162, 184) and measures 260 by 155; offsets scale against
		// that base.
		if (GUI.Button (new Rect (Screen.width / 2 - ((Screen.width / onePlayerButtonWidth) * 350), Screen.height / 2 - ((Screen.width / onePlayerButtonWidth) * 200), 
		                          (Screen.width / onePlayerButtonWidth) * 260, (Screen.height / onePlayerButtonHeight) * 155), onePlayerButton)) {
				Application.LoadLevel ("ChoiceCharacter");
				gameStats = GameObject.FindGameObjectWithTag("GameStats").GetComponent(typeof(GameStats)) as GameStats;
				gameStats.GameMode = 1;
		}
	}
}
