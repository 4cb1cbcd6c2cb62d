/*
 * Checks the virtual opponent Dino in one-player games. It plays its own turn over timed frames
 * and hands the turn back, wins with an adult, keeps per-round statistics and trades when its
 * inventory is full. Most checks read the game's log file, which has one line per action, fields
 * split by semicolons and a quoted clock time in the third field.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class OpponentTests : Play {
	[Fact]
	public void DinoPlaysItsTurnAndHandsItBack() {
		StartGame("Ana");
		Roll(4);
		Game.Click(BabyX, BuyY);
		Game.Click(EggX, BuyY);
		EndTurn();
		Assert.Equal("Dino", Shown("PlayerName"));
		PlayerStats round = Controller.virtualOpponent.playerStats[0];
		Assert.Equal(new[] { 1, 1, 1 }, new[] { round.eggs, round.babies, round.purchasedBabies });
		Assert.Equal(round.playerPoints, round.playerTotalPoints);
		Assert.False(GameObject.Find("DiceButton").GetComponent<DiceButton>().IsEnabled);
		// Thirty seconds is 480 frames, which is enough for Dino to finish its turn.
		Game.Wait(30);
		Assert.Equal("Ana", Shown("PlayerName"));
		Assert.True(GameObject.Find("DiceButton").GetComponent<DiceButton>().IsEnabled);
		Assert.Single(Host.Objects, go => go.name == "bebe(Clone)");
		// Dino's lines start at the first one named 'VIRTUAL', an 'S' line for round 1, and end
		// with 'F' and 0.
		string[] dino = Log().SkipWhile(l => !l.StartsWith("'VIRTUAL'")).ToArray();
		Assert.StartsWith("'VIRTUAL';1;", dino[0]);
		Assert.Contains("'S';", dino[0]);
		Assert.Contains("'F';0;", dino.Last());
		// ReturnObjects(5) is the inventory's point total, so Dino ended its turn holding
		// something.
		Assert.True(Controller.virtualOpponent.ReturnObjects(5) > 0);
	}

	[Fact]
	public void DinoWinsByEndingItsTurnWithAnAdult() {
		StartGame("Ana");
		Roll(0);
		EndTurn();
		// An adult put into slot 8 during Dino's turn makes it win when that turn ends.
		Controller.virtualOpponent.Inventory[8].dino = 4;
		for (int i = 0; i < 30 && Host.Scene == "GameTurn"; i++) {
			Game.Wait(1);
		}
		Assert.Equal("Dino venceu a partida!", Object.FindObjectOfType<UnityEngine.UI.Text>().text);
		Assert.Contains(Log(), l => l.StartsWith("'VIRTUAL';1;") && l.Contains("'V';0;"));
	}

	[Fact]
	public void EveryPlayerActionIsLoggedInOrder() {
		StartGame("Ana");
		Roll(2);
		Game.Click(BabyX, BuyY);
		Game.Click(EggX, BuyY);
		EndTurn();
		Game.Click(EggX, BuyY);
		EndTurn();
		string[] log = Log();
		// The log starts with an empty line, and the 'S' line follows once Ana rolls.
		Assert.Equal("", log[0]);
		Assert.Matches(@"^'Ana';1;'\d\d:\d\d:\d\d';'S';\d;0;0;0;0;0;$", log[1]);
		// Drops field 2, the clock time, so the next five lines can be compared exactly.
		string[] codes = log.Skip(2).Take(5).Select(l => string.Join(";", l.Split(';').Where((f, i) => i != 2))).ToArray();
		Assert.Equal(new[] { "'Ana';1;'X';2;0;0;0;0;0;", "'Ana';1;'C';1;1;0;0;0;1;", "'Ana';1;'W';1;1;0;0;0;1;", "'Ana';1;'C';1;2;0;0;0;2;", "'Ana';1;'F';0;2;0;0;0;2;" }, codes);
	}

	[Fact]
	public void TheAdultTradeLogsKindFour() {
		StartGame("Ana");
		Player ana = Controller.thisPlayer;
		Give(ana, 3, 3, 3);
		ClickDino(ana, 0);
		Game.Click(AdultX, BuyY);
		ClickDino(ana, 1);
		ClickDino(ana, 2);
		Game.Click(AdultX, BuyY);
		string[] log = Log();
		// No roll was made, so no 'S' line comes first. Between these two lines one field drops
		// from 3 to 0 and the next rises from 0 to 1: the three youngs traded for an adult.
		Assert.EndsWith("'Y';4;0;0;3;0;27;", log[1]);
		Assert.EndsWith("'T';4;0;0;0;1;27;", log[2]);
	}

	[Fact]
	public void RoundStatsGiveIdealsAndChances() {
		VirtualOpponent dino = new VirtualOpponent();
		// A fresh Player serves only as an inventory, with one egg in slot 0 and one baby in slot
		// 1.
		List<Inventory> inventory = new Player().Inventory;
		inventory[0].dino = 1;
		inventory[1].dino = 2;
		dino.PlayerTotalPoints = 14;
		dino.PurchasedBabies = 1;
		dino.ChangedYoungs = 1;
		dino.AddRoundPlayerStats(inventory);
		dino.PlayerTotalPoints = 9;
		dino.ChangedBabies = 3;
		dino.AddRoundPlayerStats(inventory);
		PlayerStats first = dino.playerStats[0], second = dino.playerStats[1];
		Assert.Equal(new[] { 1, 1, 0 }, new[] { first.eggs, first.babies, first.youngs });
		Assert.Equal(new[] { 1, 1 }, new[] { first.idealYoungs, first.idealBabies });
		Assert.Equal(new[] { 100d, 0, 100 }, new[] { first.chanceBuyBaby, first.chanceChangeBaby, first.chanceChangeYoung });
		Assert.Equal(new[] { 1, 3 }, new[] { second.idealYoungs, second.idealBabies });
		// The third argument makes xUnit compare to 3 decimal places.
		Assert.Equal(100, second.chanceChangeBaby, 3);
		Assert.Equal(100d / 3, second.chanceBuyBaby, 3);
	}

	[Fact]
	public void ChangeObjectsTradesWhateverTheChanceWhenTheInventoryIsFull() {
		StartGame("Ana");
		VirtualOpponent dino = Controller.virtualOpponent;
		dino.AddRoundPlayerStats(Controller.thisPlayer.Inventory);
		dino.Round = 1;
		Give(dino, 1, 1, 1, 1, 1, 1, 1, 1);
		dino.eggs = 8;
		dino.ChangeObjects(1);
		Assert.Equal(8, dino.eggs);
		dino.Inventory[8].dino = 1;
		dino.eggs = 9;
		Assert.True(dino.IsInventoryFull());
		dino.ChangeObjects(1);
		// Slots 0 to 2 become one baby and two empty slots, and 9 - 3 leaves 6 eggs.
		Assert.Equal(new[] { 2, 0, 0, 1 }, dino.Inventory.Take(4).Select(s => s.dino));
		Assert.Equal(new[] { 6, 1, 1 }, new[] { dino.eggs, dino.babies, dino.State });
		Assert.False(dino.inventoryIsFull);
		Assert.EndsWith("'T';2;6;1;0;0;0;", Log().Last());
	}

	[Fact]
	public void DebugListingShowsTheRecordedRounds() {
		StartGame("Ana");
		Roll(0);
		EndTurn();
		// The debug listing is written to Console, which Play captures in output.
		Assert.Contains("Round: 1", output.ToString());
		Assert.Contains("Player Total Points: " + Controller.virtualOpponent.PlayerTotalPoints, output.ToString());
	}
}
