/*
 * Draws a button in the bottom-right corner that copies the typed player names from LoadGameStats
 * into the persistent GameStats. It then loads the "GameTurn" scene only if every name for the
 * current mode is non-empty. Both objects are found by name at click time, so both must be present
 * in the scene.
 */
using UnityEngine;

public class OkButton : MonoBehaviour {
	public GUISkin skinOkButton;
	public Texture2D okButton;
	private GameObject gameObject;
	public GameStats gameStats;
	public LoadGameStats loadGameStats;
	
	private float okButtonWidth = 1024;
	private float okButtonHeight = 768;
	
	private void OnGUI () {
		GUI.skin = skinOkButton;
		
		// At 1024x768 the button sits at (904, 688) and measures 90 by 70.
		if (GUI.Button (new Rect (Screen.width - (Screen.width / okButtonWidth) * 120, Screen.height - (Screen.height / okButtonHeight) * 80, 
		                          (Screen.width / okButtonWidth) * 90, (Screen.height / okButtonHeight) * 70), okButton)) {
			gameObject = GameObject.Find ("GameStats");
			gameStats = gameObject.GetComponent (typeof(GameStats)) as GameStats;

			gameObject = GameObject.Find ("LoadGameStats");
			loadGameStats = gameObject.GetComponent (typeof(LoadGameStats)) as LoadGameStats;

			// Names are copied even when the scene change below is refused, so an empty name is
			// stored in GameStats until the next click.
			if (gameStats.GameMode >= 1) {
				gameStats.OnePlayerName = loadGameStats.onePlayerText;
			}
			
			if (gameStats.GameMode >= 2) {
				gameStats.TwoPlayerName = loadGameStats.twoPlayerText;
			}
			
			if (gameStats.GameMode >= 3) {
				gameStats.ThreePlayerName = loadGameStats.threePlayerText;
			}

			if (gameStats.GameMode >= 4) {
				gameStats.FourPlayerName = loadGameStats.fourPlayerText;
			}

			// The highest mode is tested first, so each branch checks exactly the fields shown;
			// for example, mode 3 tests names one to three. An empty name keeps the player on this
			// screen, and a mode below 1 loads nothing.
			if (gameStats.GameMode >= 4) {
				if(loadGameStats.onePlayerText != "" & loadGameStats.twoPlayerText != "" & loadGameStats.threePlayerText != "" & loadGameStats.fourPlayerText != ""){
					Application.LoadLevel ("GameTurn");
				}
			}
			else if(gameStats.GameMode >= 3){
				if(loadGameStats.onePlayerText != "" & loadGameStats.twoPlayerText != "" & loadGameStats.threePlayerText != ""){
					Application.LoadLevel ("GameTurn");
				}
			}
			else if (gameStats.GameMode >= 2){
				if(loadGameStats.onePlayerText != "" & loadGameStats.twoPlayerText != ""){
					Application.LoadLevel ("GameTurn");
				}
			}
			else if (gameStats.GameMode >= 1){
				if(loadGameStats.onePlayerText != ""){
					Application.LoadLevel ("GameTurn");
				}
			}
		}
	}
}
