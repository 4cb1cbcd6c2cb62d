/*
 * Base of every test class here. It sends Console output to a StringWriter for the length of a
 * test, restores it on Dispose and fails the test if any output contains "Exception". Its helpers
 * drive the game through screen clicks, from the menu into GameTurn.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes with the clicks and typing a user would give.
public class Play : IDisposable {
	/// <summary>
	/// Pixel positions of the GameTurn buttons, measured from the top left.
	/// </summary>
	public const float DiceX = 500, EggX = 320, BabyX = 450, YoungX = 580, AdultX = 710, BuyY = 320;
	protected StringWriter output = new StringWriter();
	TextWriter console = Console.Out;

	public Play() {
		Console.SetOut(output);
	}

	public void Dispose() {
		Console.SetOut(console);
		Assert.DoesNotContain("Exception", output.ToString());
	}

	protected static Controller Controller {
		get { return GameObject.Find("Controller").GetComponent<Controller>(); }
	}

	protected static string Shown(string name) {
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	protected static void StartGame(params string[] names) {
		Game.Start();
		// Deleted after the start so that Log reads only lines from this test. File.Delete does
		// nothing when the file is missing.
		File.Delete(Application.persistentDataPath + "/log.txt");
		Game.Wait(4);
		Game.Click(700, 450);
		// Picks the player-count button: 1 gives (300, 250), 2 gives (700, 250), 3 gives (300,
		// 550) and 4 gives (700, 550).
		Game.Click(names.Length % 2 == 1 ? 300 : 700, names.Length <= 2 ? 250 : 550);
		for (int i = 0; i < names.Length; i++) {
			// The name fields sit 40 pixels apart, so the second one is at y 480.
			Game.Click(500, 440 + 40 * i);
			Game.Type(names[i]);
		}
		Game.Click(950, 720);
	}

	protected static void Roll(int points) {
		Game.Click(DiceX, 100);
		// Replaces the rolled value with a fixed one.
		DiceResult.instance.SetDiceResult(points + "");
	}

	protected static void EndTurn() {
		Game.Click(940, 390);
	}

	protected static void ClickDino(Player player, int slot) {
		Vector2 p = Game.Spot(player.Inventory[slot].dinoObject);
		Game.Click(p.x, p.y);
	}

	protected static void Give(Player player, params int[] kinds) {
		for (int i = 0; i < kinds.Length; i++) {
			player.Inventory[i].dino = kinds[i];
		}
		player.CreateObjects();
	}

	protected static string[] Log() {
		return File.ReadAllLines(Application.persistentDataPath + "/log.txt");
	}
}
