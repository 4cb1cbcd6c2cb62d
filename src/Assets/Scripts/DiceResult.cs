/*
 * Keeps the current dice result as the text of the attached GUIText and draws a matching face
 * image for values 0 to 6. Awake registers the component in the static instance field and starts
 * the text at "0", so OnGUI shows face 0 before any roll. PlayDice only returns a roll, so callers
 * must pass it to SetDiceResult for it to be shown or read back.
 */
using UnityEngine;
using System;

public class DiceResult : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so if several exist the last one to wake overwrites the others.
	/// </summary>
	public static DiceResult instance;

	System.Random randomNumber;

	public GUISkin skinDiceResultButton;
	public Texture2D diceResultButton0;
	public Texture2D diceResultButton1;
	public Texture2D diceResultButton2;
	public Texture2D diceResultButton3;
	public Texture2D diceResultButton4;
	public Texture2D diceResultButton5;
	public Texture2D diceResultButton6;

	float diceResultButtonWidth = 1024;
	float diceResultButtonHeight = 768;

	void OnGUI(){
	
		string s = GetDiceResultString();
		
		// Text outside 0 to 6 draws nothing. Every face uses the same rect, which is 500, 120, 50
		// by 50 at 1024x768.
		if ( s == "0" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton0);
		}
		else if ( s == "1" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton1);
		}
		else if ( s == "2" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton2);
		}
		else if ( s == "3" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton3);
		}
		else if ( s == "4" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton4);
		}
		else if ( s == "5" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton5);
		}
		else if ( s == "6" ){
			GUI.DrawTexture(new Rect(Screen.width/diceResultButtonWidth * 500, Screen.height/diceResultButtonHeight * 120, Screen.width/diceResultButtonWidth * 50, Screen.height/diceResultButtonHeight * 50),diceResultButton6);
		}
	}

	void Awake(){
		instance = this;
		this.GetComponent<GUIText>().text = 0 + ""; 
	}
	
	public int PlayDice(){
		// A new System.Random is made on each call, and Next(1,7) excludes 7, giving 1 to 6.
		randomNumber = new System.Random();
		return randomNumber.Next(1,7);
	}
	
	public void SetDiceResult(string _result){
		this.GetComponent<GUIText>().text = _result;
	}
	
	public int GetDiceResult(){
		// int.Parse throws a FormatException if the text is not an integer.
		return int.Parse(this.GetComponent<GUIText>().text);
	}

	public string GetDiceResultString(){
		return this.GetComponent<GUIText>().text;
	}

	void Start () {
	}

	void Update () {
	}
}
