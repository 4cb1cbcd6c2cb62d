/*
 * Draws an image button that loads the ChoiceCharacter scene and sets GameMode to 3 on the
 * GameStats component found by tag; mode 1 is the one that enables logging in Player.
 */
using UnityEngine;

public class ThreePlayerButton : MonoBehaviour {

	public GUISkin skinThreePlayerButton;
	public Texture2D threePlayerButton;
	public GameStats gameStats;
	private float threePlayerButtonWidth = 1024f;
	private float threePlayerButtonHeight = 768f;
	
	void OnGUI()
	{
		GUI.skin = skinThreePlayerButton;
		// The vertical offset scales with screen width, not height; at 1024x768 the rect is 162,
		// 484, 260 by 155.
		if (GUI.Button (new Rect(Screen.width/2 - Screen.width/threePlayerButtonWidth * 350f , Screen.height/2 + Screen.width/threePlayerButtonWidth * 100f,Screen.width/threePlayerButtonWidth *260 , Screen.height/threePlayerButtonHeight *155), threePlayerButton)) {
			Application.LoadLevel("ChoiceCharacter");
			gameStats = GameObject.FindGameObjectWithTag("GameStats").GetComponent<GameStats>();
			gameStats.GameMode = 3;
		}
	}
	
}
