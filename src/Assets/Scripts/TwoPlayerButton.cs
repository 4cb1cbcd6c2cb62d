/*
 * Draws an image button that loads the ChoiceCharacter scene and sets GameMode to 2 on the
 * GameStats component found through its tag.
 */
using UnityEngine;

public class TwoPlayerButton : MonoBehaviour {

	public GUISkin skinTwoPlayerButton;
	public Texture2D twoPlayerButton;
	public GameStats gameStats;
	private float twoPlayerButtonWidth = 1024f;
	private float twoPlayerButtonHeight = 768f;
	
	void OnGUI()
	{
		GUI.skin = skinTwoPlayerButton;
		// Same scaling as the three-player button but placed right of and above centre; at
		// 1024x768 the rect is 612, 184, 260 by 155.
		if (GUI.Button (new Rect(Screen.width/2 + Screen.width/twoPlayerButtonWidth * 100f , Screen.height/2 - Screen.width/twoPlayerButtonWidth * 200f,Screen.width/twoPlayerButtonWidth *260 , Screen.height/twoPlayerButtonHeight *155), twoPlayerButton)) {
			Application.LoadLevel("ChoiceCharacter");
			gameStats = GameObject.FindGameObjectWithTag("GameStats").GetComponent<GameStats>();
			gameStats.GameMode = 2;
		}
	}
	
}
