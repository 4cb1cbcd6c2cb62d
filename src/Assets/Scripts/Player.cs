/*
 * Keeps one player's nine-slot board of dinosaur pieces and the sprites drawn for them. Each slot
 * holds a numeric code: 0 for empty and 1 to 4 for the stages that ReturnObjects counts as eggs,
 * babies, youngs and adults. AddInventory buys eggs or babies with points taken from the
 * DiceResult display, SetSelection gathers up to three pieces of one stage, and SwapObject merges
 * that selection into one piece of the next stage. UpdateInventoryObject redraws slots whose
 * selected state changed, and DestroyObjects and CreateObjects tear down and rebuild the sprites
 * from the codes. In game mode 1, purchases and wins are appended as rows to log.txt, and IsWinner
 * loads the EndGame scene once any slot holds an adult.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player : MonoBehaviour {

	/// <summary>
	/// Scratch reference reused by most methods to hold each GameObject.Find result before a
	/// component is taken from it.
	/// </summary>
	public GameObject gameObject;
	public GameStats gameStats;
	public DiceResult diceResult;
	/// <summary>
	/// Set by AddInventory, UpdateInventoryObject and IsWinner; SwapObject and CreateObjects read
	/// it without looking it up, so one of the setters must have run before them.
	/// </summary>
	public Controller controller;
	public Dino dino;

	public string name;
	/// <summary>
	/// Nine slots in a fixed order; every loop in this class indexes 0 to 8 directly, so the list
	/// must keep at least nine entries.
	/// </summary>
	public List<Inventory> inventory;
	public Inventory itemInventory;

	public int points;
	public int[,] history;

	public string playerState;
	/// <summary>
	/// Stage code shared by every currently selected slot, or 0 when nothing is selected;
	/// selectionLength counts the selected slots and stays between 0 and 3.
	/// </summary>
	public int selection;
	public int selectionLength;

	/// <summary>
	/// Used inside SwapObject to tell the first matching selected slot, which is promoted, from the
	/// later ones, which are cleared.
	/// </summary>
	public bool swapped;

	public AudioSource audioovo;
	public AudioSource audiobebe;
	
	/// <summary>
	/// Reference resolution the slot coordinates were laid out for; each position is multiplied by
	/// the ratio of the actual screen size to these values.
	/// </summary>
	private float screenWidth = 1024f;
	private float screenHeight = 768f;

    public Player() {
		InitiateInventory();
    }

	/// <summary>
	/// Creates the nine empty slots with fixed positions scaled by screen size. For example, on a
	/// 2048-pixel-wide screen the first slot's x becomes 2048/1024 * -4.29 = -8.58. Slots 0 to 4
	/// form the upper row and slots 5 to 8 the lower row, and Instantiate uses these values
	/// directly as world coordinates.
	/// </summary>
	private void InitiateInventory()
	{
		inventory = new List<Inventory>();
		
		// The itemInventory field serves as a builder for each slot, so after this method it still
		// refers to slot 8.
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * -4.29f;
		itemInventory.y = Screen.height/screenHeight * -2.26f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * -2.38f;
		itemInventory.y = Screen.height/screenHeight * -1.67f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * 0.03f;
		itemInventory.y = Screen.height/screenHeight * -1.43f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * 2.36f;
		itemInventory.y = Screen.height/screenHeight * -1.82f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * 4.29f;
		itemInventory.y = Screen.height/screenHeight * -2.2f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * -2.94f;
		itemInventory.y = Screen.height/screenHeight * -3.7f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * -1.04f;
		itemInventory.y = Screen.height/screenHeight * -3.2f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * 1.09f;
		itemInventory.y = Screen.height/screenHeight * -3.21f;
		inventory.Add(itemInventory);
		
		itemInventory = new Inventory();
		itemInventory.dino = 0;
		itemInventory.x = Screen.width/screenWidth * 3f;
		itemInventory.y = Screen.height/screenHeight * -3.74f;
		inventory.Add(itemInventory);

		selection = 0;
		selectionLength = 0;
	}
	
	//propriedades
	public string Name {
		get {
			return this.name;
		}
		set {
			name = value;
		}
	}

	//propriedades
	public string PlayerState {
		get {
			return this.playerState;
		}
		set {
			this.playerState = value;
		}
	}
	
	public int Selection {
		get {
			return this.selection;
		}
		set {
			this.selection = value;
		}
	}
	
	public int SelectionLength {
		get {
			return this.selectionLength;
		}
		set {
			this.selectionLength = value;
		}
	}
	
	public List<Inventory> Inventory {
		get {
			return this.inventory;
		}
		set {
			this.inventory = value;
		}
	}
	
	/// <summary>
	/// Places a new piece in the first empty slot only: the search ends at that slot whether or not
	/// the purchase succeeds, and nothing happens when all nine slots are full. Code 1 costs 1
	/// point and uses prefab Dinos[0], code 2 costs 3 points and uses Dinos[2], and any other code
	/// leaves the board unchanged. The cost is taken from the number shown by DiceResult and
	/// written back as text; for example, a result of 5 buying a baby leaves 2.
	/// </summary>
	public void AddInventory(int _dino) {
		for (int i = 0; i < 9; i++) {
			if (inventory[i].dino == 0) {
				// Components are looked up on every call rather than cached, so scene objects
				// named DiceResult and GameStats must exist whenever a purchase is attempted.
				gameObject = GameObject.Find ("DiceResult");
				diceResult = gameObject.GetComponent<DiceResult>();
				gameObject = GameObject.Find ("GameStats");
				gameStats = gameObject.GetComponent<GameStats>();
				
				if (_dino == 1) {
					points = diceResult.GetDiceResult();
					// With fewer than 1 point, the else branch leaves the slot empty and only
					// writes a log row.
					if (points >= 1) {
						points --;
						diceResult.SetDiceResult(""+ points);
						inventory[i].dino = _dino;
						gameObject = GameObject.Find("Controller");
						controller = gameObject.GetComponent<Controller>();
						inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[0],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
						dino = inventory[i].dinoObject.GetComponent<Dino>();
						// The new sprite's Dino component records which slot it occupies.
						dino.InventoryPosition = i;
						gameObject = GameObject.Find("audioovo");
						audioovo = gameObject.GetComponent<AudioSource>();
						audioovo.Play();

						// Turn 1 logs the human player with the current round and the counts from
						// ReturnObjects; any other turn logs the virtual opponent with round - 1
						// and the counters that object keeps.
						if(controller.turn == 1)
						{
						    if(gameStats.GameMode == 1)
							    {
							    // Each row is appended to log.txt under
							    // Application.persistentDataPath, with the file opened and closed
							    // per write. The fields are
							    // name;round;time;action;code;eggs;babies;youngs;adults;points,
							    // followed by a trailing semicolon.
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'" + controller.playerOne.name + "'" + ";" +
                                                    controller.round + ";"+
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'C'" + ";" +
                                                    _dino + ";" +
                                                    controller.playerOne.ReturnObjects(1) + ";" +
                                                    controller.playerOne.ReturnObjects(2) + ";" +
                                                    controller.playerOne.ReturnObjects(3) + ";" +
                                                    controller.playerOne.ReturnObjects(4) + ";" +
                                                    controller.playerOne.ReturnObjects(5) + ";");
                                }
							    }
						}
						else
						{
							if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'VIRTUAL'" + ";" +
                                                    (controller.round-1) + ";" +
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'C'" + ";" +
                                                    _dino + ";" +
                                                    controller.virtualOpponent.eggs + ";" +
                                                    controller.virtualOpponent.babies + ";" +
                                                    controller.virtualOpponent.youngs + ";" +
                                                    controller.virtualOpponent.adults + ";" +
                                                    controller.virtualOpponent.opponentTotalPoints + ";");
                                }
							    }
						}
					} else {
						// A refused purchase by the human player is logged with action 'X'.
						if(controller.turn == 1)
						{
						    if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'" + controller.playerOne.name + "'" + ";" +
                                                    controller.round + ";"+
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'X'" + ";" +
                                                    _dino + ";" +
                                                    controller.playerOne.ReturnObjects(1) + ";" +
                                                    controller.playerOne.ReturnObjects(2) + ";" +
                                                    controller.playerOne.ReturnObjects(3) + ";" +
                                                    controller.playerOne.ReturnObjects(4) + ";" +
                                                    controller.playerOne.ReturnObjects(5) + ";");
                                }
							    }
						}
						else
						{
							if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine(
                                                    "'VIRTUAL'" + ";" +
                                                    (controller.round-1) + ";" +
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'C'" + ";" +
                                                    _dino + ";" +
                                                    controller.virtualOpponent.eggs + ";" +
                                                    controller.virtualOpponent.babies + ";" +
                                                    controller.virtualOpponent.youngs + ";" +
                                                    controller.virtualOpponent.adults + ";" +
                                                    controller.virtualOpponent.opponentTotalPoints + ";");
                                }
                                }
						}
					}
				} else if (_dino == 2) {
					// The baby purchase mirrors the egg branch but costs 3 points and uses prefab
					// Dinos[2]; for example, 2 points left means the purchase is refused.
					points = diceResult.GetDiceResult();
					if (points >= 3) {
						points -= 3;
						diceResult.SetDiceResult(""+ points);
						inventory[i].dino = _dino;
						gameObject = GameObject.Find("Controller");
						controller = gameObject.GetComponent<Controller>();
						inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[2],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
						dino = inventory[i].dinoObject.GetComponent<Dino>();
						dino.InventoryPosition = i;
						gameObject = GameObject.Find("audiobebe");
						audiobebe = gameObject.GetComponent<AudioSource>();
						audiobebe.Play();

						if(controller.turn == 1)
						{
						    if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'" + controller.playerOne.name + "'" + ";" +
                                                    controller.round + ";"+
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'C'" + ";" +
                                                    _dino + ";" +
                                                    controller.playerOne.ReturnObjects(1) + ";" +
                                                    controller.playerOne.ReturnObjects(2) + ";" +
                                                    controller.playerOne.ReturnObjects(3) + ";" +
                                                    controller.playerOne.ReturnObjects(4) + ";" +
                                                    controller.playerOne.ReturnObjects(5) + ";");
                                }
							    }
						}
						else
						{
							if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'VIRTUAL'" + ";" +
                                                    (controller.round-1) + ";" +
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'C'" + ";" +
                                                    _dino + ";" +
                                                    controller.virtualOpponent.eggs + ";" +
                                                    controller.virtualOpponent.babies + ";" +
                                                    controller.virtualOpponent.youngs + ";" +
                                                    controller.virtualOpponent.adults + ";" +
                                                    controller.virtualOpponent.opponentTotalPoints + ";");
                                }
							    }
						}
					} else {
						if(controller.turn == 1)
						{
						    if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'" + controller.playerOne.name + "'" + ";" +
                                                    controller.round + ";"+
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'X'" + ";" +
                                                    _dino + ";" +
                                                    controller.playerOne.ReturnObjects(1) + ";" +
                                                    controller.playerOne.ReturnObjects(2) + ";" +
                                                    controller.playerOne.ReturnObjects(3) + ";" +
                                                    controller.playerOne.ReturnObjects(4) + ";" +
                                                    controller.playerOne.ReturnObjects(5) + ";");
                                }
							    }
						}
						else
						{
							if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'VIRTUAL'" + ";" +
                                                    (controller.round-1) + ";" +
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'C'" + ";" +
                                                    _dino + ";" +
                                                    controller.virtualOpponent.eggs + ";" +
                                                    controller.virtualOpponent.babies + ";" +
                                                    controller.virtualOpponent.youngs + ";" +
                                                    controller.virtualOpponent.adults + ";" +
                                                    controller.virtualOpponent.opponentTotalPoints + ";");
                                }
                                }
						}
					}
				}
				// Ends the loop once the first empty slot has been handled.
				i = 9;
			}
		}
	}
	
	/// <summary>
	/// Toggles selection of the slot whose sprite is _objectSelected, allowing up to three slots
	/// that share one stage code. The first pick sets selection to that slot's code. Later picks
	/// with the same code add or remove a slot, picks with another code are ignored, and at three
	/// only removal is possible. For example, tapping egg, egg, baby, then a third egg gives
	/// selectionLength 3 with the baby untouched. Each change clears replaced so
	/// UpdateInventoryObject redraws that slot, and an object found in no slot changes nothing.
	/// </summary>
	public void SetSelection(GameObject _objectSelected) {
		for (int i = 0; i < 9; i++){
			if (_objectSelected.Equals(inventory[i].dinoObject)) {
				if (selectionLength == 0){
					selection = inventory[i].dino;
					inventory[i].selected = true;
					inventory[i].replaced = false;
					selectionLength++;
				} else if (selectionLength < 3){
					if (selection == inventory[i].dino){
						if (inventory[i].selected) {
							inventory[i].selected = false;
							inventory[i].replaced = false;
							selectionLength--;
							// Dropping the last selected slot frees the selection to take a
							// different stage next.
							if (selectionLength == 0) {
								selection = 0;
							}
						} else {
							inventory[i].selected = true;
							inventory[i].replaced = false;
							selectionLength++;
						}
					}
				} else {
					if (inventory[i].selected) {
						inventory[i].selected = false;
						inventory[i].replaced = false;
						selectionLength--;
					}
				}
				i = 9;
			}
		}
	}
	
	/// <summary>
	/// Redraws each slot whose replaced flag is false and then sets the flag, so repeated calls do
	/// nothing until SetSelection clears it again. Selected pieces switch to prefabs 1, 3 and 5 of
	/// Controller.Dinos for codes 1, 2 and 3, and unselected pieces switch back to 0, 2 and 4.
	/// Slots with code 4 and empty slots are only marked as done.
	/// </summary>
	public void UpdateInventoryObject() {
		for (int i = 0; i < 9; i++) {
			gameObject = GameObject.Find("Controller");
			controller = gameObject.GetComponent<Controller>();
			if (inventory[i].selected && inventory[i].replaced == false) {
				inventory[i].replaced = true;
				if (inventory[i].dino == 1) {
					DestroyObject(inventory[i].dinoObject);
					inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[1],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
					dino = inventory[i].dinoObject.GetComponent<Dino>();
					dino.InventoryPosition = i;
				} else if (inventory[i].dino == 2) {
					DestroyObject(inventory[i].dinoObject);
					inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[3],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
					dino = inventory[i].dinoObject.GetComponent<Dino>();
					dino.InventoryPosition = i;
				} else if (inventory[i].dino == 3) {
					DestroyObject(inventory[i].dinoObject);
					inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[5],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
					dino = inventory[i].dinoObject.GetComponent<Dino>();
					dino.InventoryPosition = i;
				}
			} else if (inventory[i].selected == false && inventory[i].replaced == false) {
				inventory[i].replaced = true;				
				if (inventory[i].dino == 1) {
					DestroyObject(inventory[i].dinoObject);
					inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[0],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
					dino = inventory[i].dinoObject.GetComponent<Dino>();
					dino.InventoryPosition = i;
				} else if (inventory[i].dino == 2) {
					DestroyObject(inventory[i].dinoObject);
					inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[2],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
					dino = inventory[i].dinoObject.GetComponent<Dino>();
					dino.InventoryPosition = i;
				} else if (inventory[i].dino == 3) {
					DestroyObject(inventory[i].dinoObject);
					inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[4],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
					dino = inventory[i].dinoObject.GetComponent<Dino>();
					dino.InventoryPosition = i;
				}
			}
		}
	}
	
	public void ListInventory() {
		for (int i = 0; i < 9; i++) {
			Debug.Log("Position: "+ i);
			if(inventory[i].dinoObject != null) {
				Debug.Log("Object: " + inventory[i].dinoObject.name);
			} else {
				Debug.Log("Object: Empty");
			}
		}
	}
	
	/// <summary>
	/// Merges the selected slots of stage _dino into one piece. The first selected match, in slot
	/// order, becomes the next code (1 to 2, 2 to 3, 3 to 4) with that stage's unselected prefab;
	/// each further selected match is emptied and its sprite destroyed. For example, three selected
	/// eggs in slots 1, 4 and 6 leave a baby in slot 1 and empty slots 4 and 6. The selection is
	/// reset afterwards even when nothing matched.
	/// </summary>
	public void SwapObject(int _dino) {
		swapped = false;
		for (int i = 0; i < 9; i++) {
			if (inventory[i].selected && inventory[i].dino == _dino) {
				if (swapped == false) {
					swapped = true;
					
					if (_dino == 1) {
						inventory[i].dino = 2;
						inventory[i].selected = false;
						DestroyObject(inventory[i].dinoObject);
						inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[2],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
						dino = inventory[i].dinoObject.GetComponent<Dino>();
						dino.InventoryPosition = i;
					} else if (_dino == 2) {
						inventory[i].dino = 3;
						inventory[i].selected = false;
						DestroyObject(inventory[i].dinoObject);
						inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[4],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
						dino = inventory[i].dinoObject.GetComponent<Dino>();
						dino.InventoryPosition = i;
					} else if (_dino == 3) {
						inventory[i].dino = 4;
						inventory[i].selected = false;
						DestroyObject(inventory[i].dinoObject);
						inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[6],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
						dino = inventory[i].dinoObject.GetComponent<Dino>();
						dino.InventoryPosition = i;
					}
				} else {
					inventory[i].dino = 0;
					inventory[i].selected = false;
					DestroyObject(inventory[i].dinoObject);
				}
			}
		}
		selection = 0;
		selectionLength = 0;
	}
	
	/// <summary>
	/// Destroys every sprite and nulls the references while keeping the slot codes, so
	/// CreateObjects can rebuild the board from them.
	/// </summary>
	public void DestroyObjects() {
		for (int i = 0; i < 9; i++) {
			if (inventory[i].dinoObject != null) {
				DestroyObject(inventory[i].dinoObject);
				inventory[i].dinoObject = null;
			}
		}
	}
	
	/// <summary>
	/// Rebuilds sprites from the slot codes using unselected prefabs 0, 2 and 4; code 4 gets no
	/// sprite, and selection flags are not consulted. Run DestroyObjects first, because an existing
	/// sprite's reference is overwritten here without that sprite being destroyed.
	/// </summary>
	public void CreateObjects() {
		for(int i = 0; i < 9; i++) {
			if (inventory[i].dino == 1) {
				inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[0],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
				dino = inventory[i].dinoObject.GetComponent<Dino>();
				dino.InventoryPosition = i;
			} else if (inventory[i].dino == 2) {
				inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[2],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
				dino = inventory[i].dinoObject.GetComponent<Dino>();
				dino.InventoryPosition = i;
			} else if (inventory[i].dino == 3) {
				inventory[i].dinoObject = (GameObject) Instantiate(controller.Dinos[4],new Vector3(inventory[i].x, inventory[i].y, 0),Quaternion.identity);
				dino = inventory[i].dinoObject.GetComponent<Dino>();
				dino.InventoryPosition = i;
			}
		}
	}
	
	/// <summary>
	/// Counts slots by code and returns one figure chosen by type: 1 eggs, 2 babies, 3 youngs, 4
	/// adults, 5 points, and 0 for anything else.
	/// </summary>
	public int ReturnObjects(int type) {
		int nEggs = 0, nBabies = 0, nYoungs = 0, nAdults = 0, nPoints = 0;
		for (int i = 0; i < 9; i++) {
			if(inventory[i].dino == 1) {
				nEggs ++;
			} else if(inventory[i].dino == 2) {
				nBabies ++;
			} else if(inventory[i].dino == 3) {
				nYoungs ++;
			} else if(inventory[i].dino == 4) {
				nAdults ++;
			}
		}
		// Each stage is worth three of the one before, matching the three-for-one merge in
		// SwapObject; for example, 2 eggs, 1 baby and 1 young give 2 + 3 + 9 = 14.
		nPoints = nEggs + (nBabies*3) + (nYoungs*9) + (nAdults*27);
		if (type == 1) {
			return nEggs;
		} else if (type == 2) {
			return nBabies;
		} else if (type == 3) {
			return nYoungs;
		} else if (type == 4) {
			return nAdults;
		} else if (type == 5) {
			return nPoints;
		} else {
			return 0;
		}
	}
	
	/// <summary>
	/// Returns true at the first slot holding code 4, after writing a 'V' log row in game mode 1
	/// and loading the EndGame scene with this player's name. Returns false, with no side effects,
	/// when no slot holds code 4.
	/// </summary>
	public bool IsWinner() {
		for (int i=0; i < 9; i ++) {
			if (inventory[i].dino == 4) {
				Debug.Log("Player: " + name +" is the winner!");
				gameObject = GameObject.Find ("Controller");
				controller = gameObject.GetComponent<Controller> ();
				gameObject = GameObject.Find ("GameStats");
                gameStats = gameObject.GetComponent<GameStats>();
				// In this method a turn other than 1 writes the human player's row and turn 1
				// writes the virtual opponent's row; the code field is written as 0.
				if(controller.turn != 1)
						{
						    if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'" + controller.playerOne.name + "'" + ";" +
                                                    controller.round + ";"+
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'V'" + ";" +
                                                    0 + ";" +
                                                    controller.playerOne.ReturnObjects(1) + ";" +
                                                    controller.playerOne.ReturnObjects(2) + ";" +
                                                    controller.playerOne.ReturnObjects(3) + ";" +
                                                    controller.playerOne.ReturnObjects(4) + ";" +
                                                    controller.playerOne.ReturnObjects(5) + ";");
                                }
							    }
                        }
                else
                        {
							if(gameStats.GameMode == 1)
							    {
							    using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.persistentDataPath + "/log.txt", true))
                                {
                                    file.WriteLine("'VIRTUAL'" + ";" +
                                                    (controller.round-1) + ";" +
                                                    "'" + System.DateTime.Now.ToString(@"HH:mm:ss") + "'"+ ";" +
                                                    "'V'" + ";" +
                                                    0 + ";" +
                                                    controller.virtualOpponent.eggs + ";" +
                                                    controller.virtualOpponent.babies + ";" +
                                                    controller.virtualOpponent.youngs + ";" +
                                                    controller.virtualOpponent.adults + ";" +
                                                    controller.virtualOpponent.opponentTotalPoints + ";");
                                }
							    }
                        }
				
				// SceneManager stores these arguments statically before the load, so the EndGame
				// scene can read the winner's name through GetSceneArguments.
				Hashtable endGameArgs = new Hashtable();
				endGameArgs.Add("name", name);
				SceneManager.LoadScene("EndGame", endGameArgs);
				return true;
			}
		}
		return false;
	}
}
