/*
 * Holds the game's shared state: the players, the virtual opponent, the round and turn counters,
 * and the game mode copied from the GameStats object. Start builds one Player per mode level, and
 * the buttons read thisPlayer and GameMode from here. NextTurn moves play to the next side,
 * destroying the old side's scene objects and creating the new side's. In mode 1 the human
 * alternates with the virtual opponent, which plays at turn 0 with the buttons disabled, and
 * Update drives the opponent every frame.
 */
using UnityEngine;
using System.IO;

public class Controller : MonoBehaviour {

	GameObject gameObject;
	GameStats gameStats;
	PlayerName playerName;

	//hack
	BuyEggButton buyEggButton;
	BuyBabyButton buyBabyButton;
	BuyYoungButton buyYoungButton;
	BuyAdultButton buyAdultButton;
	DiceButton diceButton;
	EndTurnButton endTurnButton;

	public Player playerOne;
	public Player playerTwo;
	public Player playerThree;
	public Player playerFour;
	public Player thisPlayer;
	public VirtualOpponent virtualOpponent;
	public GameObject[] Dinos;

	/// <summary>
	/// Starts at 1 and rises each time play wraps back to the first side.
	/// </summary>
	public int round;
	/// <summary>
	/// Runs from 1 up to the mode for human players; 0 marks the virtual opponent's turn.
	/// </summary>
	public int turn;

	public string turnState;
	public int gameMode;

	public int GameMode
	{
		get{return gameMode;}
		set{gameMode = value;}
	}

	/// <summary>
	/// Forwards to the current player; the baby button uses this to buy item 2.
	/// </summary>
	public void AddPlayerInventory(int _dino){
		thisPlayer.AddInventory(_dino);
	}

	public void SetPlayerSelection(GameObject _objectSelected){
		thisPlayer.SetSelection(_objectSelected);
	}
	
	/// <summary>
	/// A dice result of 1 or more enables the egg button, and 3 or more the baby button. The other
	/// buttons keep their state.
	/// </summary>
	void SetButton(int _diceResult){
		gameObject = GameObject.Find ("BuyEggButton");
		buyEggButton = gameObject.GetComponent<BuyEggButton>();
		if(_diceResult >= 1){
			buyEggButton.IsEnabled = true;
		}
		else{
			buyEggButton.IsEnabled = false;
		}
		
		gameObject = GameObject.Find ("BuyBabyButton");
		buyBabyButton = gameObject.GetComponent<BuyBabyButton>();
		if(_diceResult >= 3){
			buyBabyButton.IsEnabled = true;
		}
		else{
			buyBabyButton.IsEnabled = false;
		}
	}
	
	public void NextTurn(){

		// Example with mode 3: from turn 3 this gives 4, which exceeds the mode, so the else
		// branch resets turn to 1, adds one to round and returns to playerOne.
		turn++;

		//hack
		if(turn <= gameStats.GameMode){
			// Turn 1 is only reached here by incrementing from 0, which only the single-player
			// path below sets. So this branch ends the opponent's turn and hands control back to
			// the buttons.
			if(turn == 1){
				if(!virtualOpponent.IsWinner()){
					virtualOpponent.DestroyObjects();
					EnablesButtons();
				}
			}
			else if(turn == 2){
				// Each IsWinner guard leaves the current side's objects and thisPlayer unchanged
				// once that side has won.
				if(!thisPlayer.IsWinner()){
					thisPlayer.DestroyObjects();
					thisPlayer = playerTwo;
				}
			}
			else if(turn == 3){
				if(!thisPlayer.IsWinner()){
					//hack - code smell
					thisPlayer.DestroyObjects();
					thisPlayer = playerThree;
				}
			}
			else if(turn == 4){
				if(!thisPlayer.IsWinner()){
					//hack - code smell
					thisPlayer.DestroyObjects();
					thisPlayer = playerFour;
				}
			}

			// Runs for every in-range turn, rebuilding the current player's objects and showing
			// its name.
			thisPlayer.CreateObjects();
			playerName.SetName(thisPlayer.Name);
		}
		//hack - code smell
		else{
			// In mode 1 the human's turn 1 becomes 2 here. The round's inventory goes into the
			// opponent's statistics, then turn 0 hands play to the opponent.
			if(gameStats.GameMode == 1 && turn == 2){
				if(!thisPlayer.IsWinner()){

					//hack - code smell
					//log
					virtualOpponent.Round = round;
					virtualOpponent.AddRoundPlayerStats(thisPlayer.Inventory);
					virtualOpponent.ListPlayerStats();
					
					thisPlayer.DestroyObjects();
					turn = 0;
					round++;
					
					virtualOpponent.CreateObjects();
					playerName.SetName(virtualOpponent.Name);

					// Buttons are disabled before PerformActions, so the human cannot act during
					// the opponent's turn.
					DisablesButtons();	
					virtualOpponent.State = 0;
					virtualOpponent.PerformActions();
				}
			}
			else{
				if(!thisPlayer.IsWinner()){
					thisPlayer.DestroyObjects();
					turn = 1;
					round++;
					
					thisPlayer = playerOne;
					thisPlayer.CreateObjects();
					playerName.SetName(thisPlayer.Name);
				}
			}
		}
	}

	/// <summary>
	/// Each named button object must exist in the scene, because Find returns null otherwise and
	/// the following GetComponent call throws.
	/// </summary>
	void DisablesButtons(){
		//Buy's Buttons
		gameObject = GameObject.Find ("BuyEggButton");
		buyEggButton = gameObject.GetComponent<BuyEggButton>();
		buyEggButton.IsEnabled = false;

		gameObject = GameObject.Find ("BuyBabyButton");
		buyBabyButton = gameObject.GetComponent<BuyBabyButton>();
		buyBabyButton.IsEnabled = false;

		gameObject = GameObject.Find ("BuyYoungButton");
		buyYoungButton = gameObject.GetComponent<BuyYoungButton>();
		buyYoungButton.IsEnabled = false;

		gameObject = GameObject.Find ("BuyAdultButton");
		buyAdultButton = gameObject.GetComponent<BuyAdultButton>();
		buyAdultButton.IsEnabled = false;

		gameObject = GameObject.Find ("DiceButton");
		diceButton = gameObject.GetComponent<DiceButton>();
		diceButton.IsEnabled = false;

		gameObject = GameObject.Find ("EndTurnButton");
		endTurnButton = gameObject.GetComponent<EndTurnButton>();
		endTurnButton.IsEnabled = false;	
	}

	void EnablesButtons(){
		//Buy's Buttons
		gameObject = GameObject.Find ("BuyEggButton");
		buyEggButton = gameObject.GetComponent<BuyEggButton>();
		buyEggButton.IsEnabled = true;
		
		gameObject = GameObject.Find ("BuyBabyButton");
		buyBabyButton = gameObject.GetComponent<BuyBabyButton>();
		buyBabyButton.IsEnabled = true;
		
		gameObject = GameObject.Find ("BuyYoungButton");
		buyYoungButton = gameObject.GetComponent<BuyYoungButton>();
		buyYoungButton.IsEnabled = true;
		
		gameObject = GameObject.Find ("BuyAdultButton");
		buyAdultButton = gameObject.GetComponent<BuyAdultButton>();
		buyAdultButton.IsEnabled = true;
		
		gameObject = GameObject.Find ("DiceButton");
		diceButton = gameObject.GetComponent<DiceButton>();
		diceButton.IsEnabled = true;
		
		gameObject = GameObject.Find ("EndTurnButton");
		endTurnButton = gameObject.GetComponent<EndTurnButton>();
		endTurnButton.IsEnabled = true;	
	}
	
	void Start () {
		gameObject = GameObject.Find ("GameStats");
		gameStats = gameObject.GetComponent<GameStats>();
		GameMode = gameStats.GameMode;
		
		// Players are created cumulatively: mode 3 creates playerOne, playerTwo and playerThree.
		// Only mode 1 also creates the opponent named Dino.
		if(gameStats.GameMode >= 1){
			playerOne = new Player();
			playerOne.Name = gameStats.OnePlayerName;
			if(gameStats.GameMode == 1){
				virtualOpponent = new VirtualOpponent();
				virtualOpponent.Name = "Dino";
			}
		}
		
		if(gameStats.GameMode >= 2){
			playerTwo = new Player();
			playerTwo.Name = gameStats.TwoPlayerName;
		}
		
		if(gameStats.GameMode >= 3){
			playerThree = new Player();
			playerThree.Name = gameStats.ThreePlayerName;
		}
		
		if(gameStats.GameMode >= 4){
			playerFour = new Player();
			playerFour.Name = gameStats.FourPlayerName;
		}
		
		gameObject = GameObject.Find ("PlayerName");
		playerName = gameObject.GetComponent<PlayerName>();
		// Needs a mode of 1 or more; otherwise playerOne is still null here.
		playerName.SetName(playerOne.Name);

		thisPlayer = playerOne;
		round = 1;
		turn = 1;

		//log
		if(gameStats.GameMode == 1){
			// Appends an empty line so each single-player game starts a new block in log.txt.
			string path = Application.persistentDataPath + "/log.txt";
			StreamWriter wfile = new StreamWriter(path,true);
			wfile.WriteLine("");
			wfile.Close();
		}
	}

	public string TurnState
	{
		get{return turnState;}
		set{turnState = value;}
	}
	
	void Update () {
		thisPlayer.UpdateInventoryObject();

		// In single-player mode PerformActions runs every frame, whatever the current turn.
		if(GameMode == 1){
			if(virtualOpponent.Name != null){
				virtualOpponent.PerformActions();
				virtualOpponent.UpdateInventoryObject();
			}
		}
	}
}
