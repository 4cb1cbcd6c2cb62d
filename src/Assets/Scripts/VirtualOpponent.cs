/*
 * Drives a computer-controlled opponent in a dice-and-dinosaur game, built on Player and its
 * nine-slot Inventory. AddRoundPlayerStats records the human player's round as a PlayerStats
 * entry, with percentages derived from that player's points and actions. PerformActions runs a
 * timed state machine: roll (0), buy (1), change tiers (2), end turn (3). The buying and changing
 * steps draw on the entry at round - 1. ChangeObjects turns three pieces of one tier into one of
 * the next tier. When GameMode is 1, rolls, changes and turn ends are appended to log.txt in the
 * persistent data path.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Collections.Generic;

public class VirtualOpponent: Player
{
    // Variables
    public List<PlayerStats> playerStats;
    public PlayerStats itemPlayerStats;

    public GameObject gameObject;
    public DiceResult diceResult;
    public PlayerName playerName;
    public Controller controller;    

    public int round;
    public int playerPoints;
    public int opponentPoints;
    public int playerTotalPoints;
    public int opponentTotalPoints;
    public int purchasedBabies;
    public int changedBabies;
    public int changedYoungs;
    public int dividend;
    public int divisor;
    public int state;
    /// <summary>
    /// The opponent's own counts per tier, kept by hand alongside AddInventory and SwapObject and
    /// written to every log line.
    /// </summary>
    public int eggs;
    public int babies;
    public int youngs;
    public int adults;

    /// <summary>
    /// Set false after each roll so only the first buy step of a turn tries for babies; later steps
    /// buy eggs.
    /// </summary>
    public bool boughtBaby;
    public bool changedBaby;
    public bool changedYoung;
    public bool changedAdult;
    /// <summary>
    /// Cached by IsInventoryFull; when true, ChangeObjects skips the random roll and always
    /// converts.
    /// </summary>
    public bool inventoryIsFull;
    public bool changed;

    /// <summary>
    /// Time gathered between steps; PerformActions acts only once it passes one second, then resets
    /// it.
    /// </summary>
    public float seconds;
    /// <summary>
    /// A percentage in the 0–100 range, compared against a random 0–100 draw for the young-to-adult
    /// change.
    /// </summary>
    public float chanceChangeAdult;

    public AudioSource audio;

    public VirtualOpponent()
    {
        playerTotalPoints = 0;
        opponentTotalPoints = 0;
        eggs = 0;
        babies = 0;
        youngs = 0;
        adults = 0;
        chanceChangeAdult = 50;
    }

    void Start()
    {                
        
    }

    void Update()    
    {                
        
    }

    public int State    
    {                                
        get
        {                        
            return state;        
        }                                
        set
        {                        
            state = value;        
        }                                
    }

    public int Round {        
        get        {                            
            return round;        
        }                                
        set        {                            
            round = value;        
        }                                
    }

    public int PlayerPoints
    {
        get
        {
            return playerPoints;
        }
        set
        {
            playerPoints = value;
        }
    }

    public int PlayerTotalPoints
    {
        get
        {
            return playerTotalPoints;
        }
        set
        {
            playerTotalPoints = value;
        }
    }

    public int PurchasedBabies
    {
        get
        {
            return purchasedBabies;
        }
        set
        {
            purchasedBabies = value;
        }
    }

    public int ChangedBabies
    {
        get
        {
            return changedBabies;
        }
        set
        {
            changedBabies = value;
        }
    }

    public int ChangedYoungs
    {
        get
        {
            return changedYoungs;
        }
        set
        {
            changedYoungs = value;
        }
    }




    /// <summary>
    /// Scans the nine inventory slots and counts codes 1, 2 and 3 into eggs, babies and youngs;
    /// empty slots (code 0) and other codes are not counted. It then derives "ideal" purchase
    /// counts from the player's total points. The chance fields turn the player's actual counts
    /// into a percentage of those ideals, so the opponent imitates the player's habits in later
    /// rounds.
    /// </summary>
    public void AddRoundPlayerStats(List<Inventory> _inventory)
    {
        if (playerStats == null)
        {
            playerStats = new List<PlayerStats>();
        }

        itemPlayerStats = new PlayerStats();
        
        for (int i = 0; i < 9; i++)
        {            
            if (_inventory[i].dino == 1)
            {
                itemPlayerStats.eggs++;
            }
            else if (_inventory[i].dino == 2)
            {
                itemPlayerStats.babies++;
            }
            else if (_inventory[i].dino == 3)
            {
                itemPlayerStats.youngs++;
            }
        }

        // Worked example: a total of 22 gives idealYoungs 22 / 9 = 2, remainder 4, so idealBabies
        // 4 / 3 = 1.
        dividend = playerTotalPoints;
        divisor = 9;

        itemPlayerStats.idealYoungs = dividend / divisor;

        dividend %= divisor;

        // When the total divides evenly by 9, the full total is used for babies instead: 18 gives
        // idealYoungs 2 and idealBabies 18 / 3 = 6.
        if (dividend == 0)
        {
            dividend = playerTotalPoints;
        }

        divisor = 3;
        itemPlayerStats.idealBabies = dividend / divisor;

        itemPlayerStats.purchasedBabies = purchasedBabies;
        itemPlayerStats.changedBabies = changedBabies;
        itemPlayerStats.changedYoungs = changedYoungs;
        itemPlayerStats.playerPoints = playerPoints;
        itemPlayerStats.playerTotalPoints = playerTotalPoints;
        itemPlayerStats.round = round;

        // With purchasedBabies 1 and idealBabies 2 this gives 50. Values above 100 are possible,
        // and any value of 100 or more makes every buy roll succeed.
        if (itemPlayerStats.idealBabies > 0)
        {
            itemPlayerStats.chanceBuyBaby = (float)purchasedBabies / (float)itemPlayerStats.idealBabies * 100;
        }
        else
        {
            itemPlayerStats.chanceBuyBaby = 0;
        }

        if (changedBabies > 0)
        {
            itemPlayerStats.chanceChangeBaby = (float)changedBabies / (float)itemPlayerStats.idealBabies * 100;
        }
        else
        {
            itemPlayerStats.chanceChangeBaby = 0;
        }

        if (changedYoungs > 0)
        {
            // Uses the same ratio as the baby chance but against idealYoungs, e.g. 1 changed young
            // with idealYoungs 2 gives 50.
            itemPlayerStats.chanceChangeYoung = (float)changedYoungs / (float)itemPlayerStats.idealYoungs * 100;
        }
        else
        {
            itemPlayerStats.chanceChangeYoung = 0;
        }                
        
        playerStats.Add(itemPlayerStats);        
    }

    /// <summary>
    /// Walks the nine slots in order and selects the first three whose code equals _dino. On a
    /// fourth match it sets i to 9, which ends the loop. With fewer than three matches, fewer are
    /// selected, and ChangeObjects then declines to swap.
    /// </summary>
    public void SelectObjects(int _dino)
    {
        int j = 0;

        for (int i = 0; i < 9; i++)
        {
            if (Inventory[i].dino == _dino)
            {
                if (j < 3)
                {
                    SetSelection(Inventory[i].dinoObject);
                    UpdateInventoryObject();
                    j++;
                }
                else
                {
                    i = 9;
                }
            }
        }
    }

    /// <summary>
    /// Rolls a percentage and compares it with the tier's chance. Babies and youngs use the chances
    /// from this round's stats entry; adults use chanceChangeAdult. Any other code gives 0, so the
    /// change happens only when the inventory is full. On success it moves three counts to the next
    /// tier, plays that tier's sound, logs a "T" line and then tries the swap in the inventory.
    /// </summary>
    public void ChangeObjects(int _dino)
    {
        System.Random r = new System.Random();
        // NextDouble lies in [0, 1), so percentage lies in [0, 100). A chance of 0 can still pass
        // when the draw is exactly 0.
        float percentage = (float)(r.NextDouble() * 100);
        float chanceChange;

        if (_dino == 1)
        {
            chanceChange = (float)playerStats[round - 1].chanceChangeBaby;
        }
        else if (_dino == 2)
        {
            chanceChange = (float)playerStats[round - 1].chanceChangeYoung;
        }
        else if (_dino == 3)
        {
            chanceChange = chanceChangeAdult;
        }
        else
        {
            chanceChange = 0;
        }

        gameObject = GameObject.Find("Controller");
        controller = gameObject.GetComponent<Controller>();

        gameObject = GameObject.Find("GameStats");
        gameStats = gameObject.GetComponent<GameStats>();

        // A full inventory forces the change, since buying cannot continue until space is freed.
        if (percentage <= chanceChange || inventoryIsFull)
        {
            if (_dino == 1)
            {                
                eggs -= 3;                
                babies++;

                gameObject = GameObject.Find("audiobebe");
                audio = gameObject.GetComponent<AudioSource>();
                audio.Play();

                if (gameStats.GameMode == 1)
                {
                    string path = Application.persistentDataPath + "/log.txt";

                    StreamWriter file = new StreamWriter(path, true);

                    // Log fields in order: side, round minus one, time, action code, the tier
                    // reached (2, 3 or 4 here), the four tier counts and the opponent's total
                    // points.
                    file.WriteLine("'VIRTUAL';" + (controller.round - 1) + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'" + "T" + "';" + 2 + ";" + eggs + ";" + babies + ";" + youngs + ";" + adults + ";" + opponentTotalPoints + ";");

                    file.Close();
                }

                // Only the egg and baby branches set changed; the adult branch leaves it as it
                // was.
                changed = true;
            }
            else if (_dino == 2)
            {
                babies -= 3;
                youngs++;

                gameObject = GameObject.Find("audiojovem");
                audio = gameObject.GetComponent<AudioSource>();
                audio.Play();

                if (gameStats.GameMode == 1)
                {
                    string path = Application.persistentDataPath + "/log.txt";

                    StreamWriter file = new StreamWriter(path, true);

                    file.WriteLine("'VIRTUAL';" + (controller.round - 1) + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'" + "T" + "';" + 3 + ";" + eggs + ";" + babies + ";" + youngs + ";" + adults + ";" + opponentTotalPoints + ";");

                    file.Close();
                }

                changed = true;
            }
            else if (_dino == 3)
            {
                youngs -= 3;
                adults++;

                gameObject = GameObject.Find("audioadulto");
                audio = gameObject.GetComponent<AudioSource>();
                audio.Play();

                if (gameStats.GameMode == 1)
                {
                    string path = Application.persistentDataPath + "/log.txt";

                    StreamWriter file = new StreamWriter(path, true);

                    file.WriteLine("'VIRTUAL';" + (controller.round - 1) + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'" + "T" + "';" + 4 + ";" + eggs + ";" + babies + ";" + youngs + ";" + adults + ";" + opponentTotalPoints + ";");

                    file.Close();
                }
            }         

            SelectObjects(_dino);

            // The swap happens only when the selection matches the requested code and holds
            // exactly three pieces. Otherwise the counts above have already changed while the
            // slots stay the same.
            if (Selection == _dino)
            {               
                if (SelectionLength == 3)
                {                    
                    SwapObject(_dino);

                    // After a forced change, state 1 is restored so the opponent can buy again
                    // with the space just freed.
                    if (inventoryIsFull)
                    {
                        inventoryIsFull = false;
                        state = 1;
                    }
                }
            }
        }        
    }

    /// <summary>
    /// Counts occupied slots (code not 0) among the nine and stores the result in inventoryIsFull
    /// as well as returning it.
    /// </summary>
    public bool IsInventoryFull()
    {        
        int count = 0;

        for (int i = 0; i < 9; i++)
        {
            if (Inventory[i].dino != 0)
            {                
                count++;                
            }
        }

        if (count == 9)
        {
            inventoryIsFull = true;
            return true;
        }
        else
        {
            inventoryIsFull = false;
            return false;
        }        
    }

    /// <summary>
    /// Each call moves one step at most, and only when the PlayerName component reports "Dino" and
    /// more than one second has gathered in seconds. State 0 rolls and adds the roll to
    /// opponentTotalPoints. State 1 buys pieces, with one purchase step per call. State 2 handles
    /// one tier per call, from eggs to babies to adults. State 3 logs and hands the turn over
    /// through controller.NextTurn.
    /// </summary>
    public void PerformActions()
    {
        gameObject = GameObject.Find("PlayerName");
        playerName = gameObject.GetComponent<PlayerName>();

        gameObject = GameObject.Find("Controller");
        controller = gameObject.GetComponent<Controller>();

        gameObject = GameObject.Find("GameStats");
        gameStats = gameObject.GetComponent<GameStats>();

        if (playerName.GetName() == "Dino")
        {            
            if (seconds > 1)
            {
                if (state == 0)
                {                    
                    gameObject = GameObject.Find("DiceResult");
                    diceResult = gameObject.GetComponent<DiceResult>();

                    // The roll is written to the DiceResult display and read back as an int, so
                    // opponentPoints comes from that component's stored result.
                    diceResult.SetDiceResult(diceResult.PlayDice() + "");

                    opponentPoints = diceResult.GetDiceResult();

                    if (gameStats.GameMode == 1)
                    {
                        string path = Application.persistentDataPath + "/log.txt";

                        StreamWriter file = new StreamWriter(path, true);

                        file.WriteLine("'VIRTUAL';" + (controller.round - 1) + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'" + "S" + "';" + diceResult.GetDiceResult() + ";" + eggs + ";" + babies + ";" + youngs + ";" + adults + ";" + opponentTotalPoints + ";");

                        file.Close();
                    }

                    opponentTotalPoints = opponentTotalPoints + opponentPoints;

                    boughtBaby = false;
                    state = 1;
                }
                else if (state == 1)
                {
                    // Purchase Actions
                    if (!IsInventoryFull())
                    {
                        gameObject = GameObject.Find("DiceResult");
                        diceResult = gameObject.GetComponent<DiceResult>();

                        if (!boughtBaby)
                        {
                            // Two separate tries, not an either/or: a roll of 6 or more gets both
                            // the 6-point and the 3-point chance at a baby, so up to two babies; a
                            // roll of 3 to 5 gets one.
                            if (opponentPoints >= 6)
                            {
                                System.Random r = new System.Random();

                                float percentage = (float)(r.NextDouble() * 100);

                                if (percentage <= playerStats[round - 1].chanceBuyBaby)
                                {
                                    AddInventory(2);

                                    babies++;
                                }
                            }

                            if (opponentPoints >= 3)
                            {
                                System.Random r = new System.Random();

                                float percentage = (float)(r.NextDouble() * 100);

                                if (percentage <= playerStats[round - 1].chanceBuyBaby)
                                {
                                    AddInventory(2);

                                    babies++;
                                }
                            }

                            // Set even when no baby was bought, so each later call takes the egg
                            // branch.
                            boughtBaby = true;                            
                        }
                        else
                        {
                            // Buys one egg per call while points remain. State 2 begins only on
                            // the call that finds opponentPoints at 0, after the change flags are
                            // cleared.
                            if (opponentPoints >= 1)
                            {
                                AddInventory(1);

                                eggs++;                                
                            }
                            else
                            {
                                changedBaby = false;
                                changedYoung = false;
                                changedAdult = false;

                                state = 2;
                            }
                        }

                        // Refresh opponentPoints
                        opponentPoints = diceResult.GetDiceResult();
                    }
                    else
                    {
                        // A full inventory skips buying entirely and moves straight to changing.
                        changedBaby = false;
                        changedYoung = false;
                        changedAdult = false;
                        state = 2;
                    }
                }
                else if (state == 2)
                {
                    changed = false;

                    // The three checks run in sequence against the live count, which ChangeObjects
                    // lowers by three on success. With 9 eggs, a success on each try gives three
                    // babies. With 7 eggs, only the last two checks can fire, and the third runs
                    // only if the second succeeded, bringing the count to 4.
                    if (!changedBaby)
                    {
                        if (eggs >= 9)
                        {
                            ChangeObjects(1);
                        }

                        if (eggs >= 6)
                        {
                            ChangeObjects(1);
                        }

                        if (eggs >= 3)
                        {
                            ChangeObjects(1);
                        }
                        changedBaby = true;
                    }
                    else if (!changedYoung)
                    {
                        if (babies >= 9)
                        {
                            ChangeObjects(2);
                        }

                        if (babies >= 6)
                        {
                            ChangeObjects(2);
                        }

                        if (babies >= 3)
                        {
                            ChangeObjects(2);
                        }
                        changedYoung = true;
                    }
                    else if (!changedAdult)
                    {
                        // Adults get one try per turn, from three youngs.
                        if (youngs >= 3)
                        {
                            ChangeObjects(3);
                        }
                        changedAdult = true;
                    }

                    // Because && binds tighter than ||, this holds as soon as changedAdult is
                    // true, so the state moves to 3 on the call that handles adults: the third
                    // call of state 2.
                    if (changedBaby == true && changedYoung == true && changedAdult == true && opponentPoints == 0 || changedAdult)
                    {
                        state = 3;
                    }                    
                }
                else if (state == 3)
                {                    
                    gameObject = GameObject.Find("Controller");
                    controller = gameObject.GetComponent<Controller>();

                    if (gameStats.GameMode == 1)
                    {
                        string path = Application.persistentDataPath + "/log.txt";

                        StreamWriter file = new StreamWriter(path, true);

                        // An "F" line with a value of 0 marks the end of the opponent's turn.
                        file.WriteLine("'VIRTUAL';" + (controller.round - 1) + ";'" + System.DateTime.Now.ToString("HH:mm:ss") + "';'" + "F" + "';" + 0 + ";" + eggs + ";" + babies + ";" + youngs + ";" + adults + ";" + opponentTotalPoints + ";");

                        file.Close();
                    }

                    controller.NextTurn();
                }
                // Reset after any acted step, spacing the opponent's actions more than a second
                // apart.
                seconds = 0;
            } else {
                seconds += Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Writes one block to the Unity console for each of the first round entries.
    /// </summary>
    public void ListPlayerStats()
    {
        for (int i = 0; i < round; i++)
        {
            Debug.Log("+----------------------------------------------------------------------+");
            Debug.Log("Babies: " + playerStats[i].babies);
            Debug.Log("Eggs: " + playerStats[i].eggs);
            Debug.Log("Youngs: " + playerStats[i].youngs);
            Debug.Log("Changed Babes: " + playerStats[i].changedBabies);
            Debug.Log("Changed Youngs: " + playerStats[i].changedYoungs);
            Debug.Log("Ideal Babies: " + playerStats[i].idealBabies);
            Debug.Log("Ideal Youngs: " + playerStats[i].idealYoungs);
            Debug.Log("Player Points: " + playerStats[i].playerPoints);
            Debug.Log("Player Total Points: " + playerStats[i].playerTotalPoints);
            Debug.Log("Purchased Babies: " + playerStats[i].purchasedBabies);
            Debug.Log("Round: " + playerStats[i].round);
            Debug.Log("Chance Buy Baby: " + playerStats[i].chanceBuyBaby);
            Debug.Log("Chance Change Baby: " + playerStats[i].chanceChangeBaby);
            Debug.Log("Chance Change Young: " + playerStats[i].chanceChangeYoung);
            Debug.Log("+----------------------------------------------------------------------+");
        }
    }

}
