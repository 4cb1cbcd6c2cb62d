/*
 * Draws one name text field per player, showing as many fields as GameStats.GameMode counts, from
 * one up to four. Edits stay in the public text fields, which OkButton reads when it copies the
 * names into GameStats. GameStats is looked up by object name on every GUI pass, so it must
 * already exist when this scene runs.
 */
using UnityEngine;

public class LoadGameStats : MonoBehaviour {
	private GameObject gameObject;
	public GameStats gameStats;
	public GUIStyle onePlayerTextButton;
	public GUIStyle twoPlayerTextButton;
	public GUIStyle threePlayerTextButton;
	public GUIStyle fourPlayerTextButton;
	/// <summary>
	/// These defaults show until edited, so a player who never types still passes OkButton's
	/// non-empty check.
	/// </summary>
	public string onePlayerText = "Player one";
	public string twoPlayerText = "Player two";
	public string threePlayerText = "Player three";
	public string fourPlayerText = "Player four";

	/// <summary>
	/// Base resolution used to scale the field offsets; field width and height stay fixed at 300 by
	/// 40 pixels.
	/// </summary>
	private float PlayerTextWidth = 1024;
	private float PlayerTextHeight = 768;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnGUI(){
		gameObject = GameObject.Find ("GameStats");
		gameStats = gameObject.GetComponent (typeof(GameStats)) as GameStats;

		// The checks use ">=", so mode 3 draws fields one to three, and a mode below 1 draws none.
		if (gameStats.GameMode >= 1) {
			// At 1024x768 the fields sit at x 412, with y at 424, 464, 504 and 544 for players one
			// to four; each field takes at most 20 characters.
			onePlayerText = GUI.TextField (new Rect (Screen.width / 2 - ((Screen.width / PlayerTextWidth) * 100), Screen.height / 2 + ((Screen.height / PlayerTextHeight) * 40), 300, 40), 
		                             onePlayerText, 20, onePlayerTextButton);
		}

		if (gameStats.GameMode >= 2) {
			twoPlayerText = GUI.TextField (new Rect (Screen.width / 2 - ((Screen.width / PlayerTextWidth) * 100), Screen.height / 2 + ((Screen.height / PlayerTextHeight) * 80), 300, 40), 
		                             twoPlayerText, 20, twoPlayerTextButton);
		}

		if (gameStats.GameMode >= 3) {
			threePlayerText = GUI.TextField (new Rect (Screen.width / 2 - ((Screen.width / PlayerTextWidth) * 100), Screen.height / 2 + ((Screen.height / PlayerTextHeight) * 120), 300, 40), 
		                             threePlayerText, 20, threePlayerTextButton);
		}

		if (gameStats.GameMode >= 4) {
			fourPlayerText = GUI.TextField (new Rect (Screen.width / 2 - ((Screen.width / PlayerTextWidth) * 100), Screen.height / 2 + ((Screen.height / PlayerTextHeight) * 160), 300, 40), 
		                             fourPlayerText, 20, fourPlayerTextButton);
		}
	}

}
