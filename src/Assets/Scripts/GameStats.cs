/*
 * Holds the game mode and up to four player names, and survives scene loads so values set in menus
 * reach later scenes.
 */
using UnityEngine;

public class GameStats : MonoBehaviour {
	private int gameMode;
	private string onePlayerName;
	private string twoPlayerName;
	private string threePlayerName;
	private string fourPlayerName;

	void Awake () {
		// Without this, the object would be destroyed on the next LoadLevel and the mode and names
		// set by the menu buttons would be lost.
		DontDestroyOnLoad (this);
	}

	public int GameMode {
		get {
			return gameMode;
		}
		set {
			gameMode = value;
		}
	}

	public string OnePlayerName {
		get {
			return onePlayerName;
		}
		set {
			onePlayerName = value;
		}
	}

	public string TwoPlayerName {
		get {
			return twoPlayerName;
		}
		set {
			twoPlayerName = value;
		}
	}

	public string ThreePlayerName {
		get {
			return threePlayerName;
		}
		set {
			threePlayerName = value;
		}
	}

	public string FourPlayerName {
		get {
			return fourPlayerName;
		}
		set {
			fourPlayerName = value;
		}
	}
}
