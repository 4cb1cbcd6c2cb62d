/*
 * Plays GameTurn with two or three named players. Covers rolling, buying into the first free slot,
 * selecting dinos, trading three of a kind, ending turns and winning, plus the inventory counts
 * and pointer input behind them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TurnTests : Play {
	[Fact]
	public void DiceRollsOnceATurnAndShowsTheResult() {
		StartGame("Ana");
		Game.Click(DiceX, 100);
		int result = int.Parse(Shown("DiceResult"));
		Assert.InRange(result, 1, 6);
		Assert.Contains(Host.Drawn, d => d.owner == "DiceResult" && d.text == "diceResultButton" + result);
		DiceResult.instance.SetDiceResult("0");
		// With the shown value forced to 0, a second dice click leaves it at 0, so the dice rolls
		// only once per turn.
		Game.Click(DiceX, 100);
		Assert.Equal("0", Shown("DiceResult"));
	}

	[Fact]
	public void BuyingFillsTheFirstFreeSlotForItsPoints() {
		StartGame("Ana", "Bia");
		Roll(4);
		// Four points buy the first baby and one egg. The repeated clicks buy nothing more, and 0
		// is left.
		Game.Click(BabyX, BuyY);
		Game.Click(BabyX, BuyY);
		Game.Click(EggX, BuyY);
		Game.Click(EggX, BuyY);
		Player ana = Controller.thisPlayer;
		Assert.Equal("0", Shown("DiceResult"));
		Assert.Equal(new[] { 2, 1, 0 }, ana.Inventory.Take(3).Select(s => s.dino));
		Assert.Equal("bebe(Clone)", ana.Inventory[0].dinoObject.name);
		Assert.Equal(ana.Inventory[1].x, ana.Inventory[1].dinoObject.transform.position.x);
		Assert.True(GameObject.Find("audiobebe").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ClickingADinoSelectsItAndASecondClickDeselects() {
		StartGame("Ana", "Bia");
		Roll(2);
		Game.Click(EggX, BuyY);
		Player ana = Controller.thisPlayer;
		ClickDino(ana, 0);
		// Selecting replaces the slot's object with a clone of the next prefab in Game's list, and
		// a second click restores the first.
		Assert.Equal("ovoselecionado(Clone)", ana.Inventory[0].dinoObject.name);
		Assert.Equal(1, ana.SelectionLength);
		ClickDino(ana, 0);
		Assert.Equal("ovo(Clone)", ana.Inventory[0].dinoObject.name);
		Assert.Equal(0, ana.Selection);
	}

	[Fact]
	public void LeavingTwoOverlappedDinosOneByOneKeepsThePointerWorking() {
		StartGame("Ana", "Bia");
		Player ana = Controller.thisPlayer;
		Give(ana, 1, 1);
		Vector2 first = Game.Spot(ana.Inventory[0].dinoObject), second = Game.Spot(ana.Inventory[1].dinoObject);
		// The pointer goes over the first dino, then halfway between both, back to the first, and
		// then away, so it leaves the two colliders one at a time.
		float[] xs = { first.x, (first.x + second.x) / 2, first.x, 0 }, ys = { first.y, (first.y + second.y) / 2, first.y, 0 };
		for (int i = 0; i < xs.Length; i++) {
			Host.Mouse(xs[i], ys[i], false);
			Game.Wait(Game.Step);
		}
		Assert.DoesNotContain("NullReferenceException", output.ToString());
	}

	[Theory]
	[InlineData(1, BabyX, "bebe(Clone)")]
	[InlineData(2, YoungX, "jovem(Clone)")]
	[InlineData(3, AdultX, "adulto(Clone)")]
	public void ThreeSelectedTradeForTheNextKind(int kind, float button, string traded) {
		StartGame("Ana", "Bia");
		Player ana = Controller.thisPlayer;
		Give(ana, kind, kind, kind);
		for (int i = 0; i < 3; i++) {
			ClickDino(ana, i);
		}
		Game.Click(button, BuyY);
		// Slot 0 holds the next kind up, the other two slots are emptied, and one dino object is
		// left.
		Assert.Equal(new[] { kind + 1, 0, 0 }, ana.Inventory.Take(3).Select(s => s.dino));
		Assert.Equal(traded, ana.Inventory[0].dinoObject.name);
		Assert.Single(Host.Objects, go => go.GetComponent<Dino>() != null);
	}

	[Fact]
	public void EndingTheTurnShowsTheNextPlayer() {
		StartGame("Ana", "Bia");
		// Without a roll, ending the turn leaves it with Ana.
		EndTurn();
		Assert.Equal("Ana", Shown("PlayerName"));
		Roll(1);
		Game.Click(EggX, BuyY);
		EndTurn();
		Assert.Equal("Bia", Shown("PlayerName"));
		// Bia's turn shows none of Ana's dinos, and Ana's egg returns with her turn.
		Assert.DoesNotContain(Host.Objects, go => go.GetComponent<Dino>() != null);
		Roll(0);
		EndTurn();
		Assert.Equal("Ana", Shown("PlayerName"));
		Assert.Equal(2, Controller.round);
		Assert.Single(Host.Objects, go => go.name == "ovo(Clone)");
	}

	[Fact]
	public void EndingATurnWithAnAdultWins() {
		StartGame("Ana", "Bia");
		Roll(0);
		// Set straight in the slot with no new object; the kind alone is enough to win.
		Controller.thisPlayer.Inventory[0].dino = 4;
		EndTurn();
		Assert.Equal("EndGame", Host.Scene);
		Assert.Equal("Ana venceu a partida!", Object.FindObjectOfType<UnityEngine.UI.Text>().text);
		Game.Wait(5);
		Assert.Equal("InitialMenu", Host.Scene);
	}

	[Fact]
	public void EndingATurnListsTheInventory() {
		StartGame("Ana", "Bia");
		Roll(1);
		Game.Click(EggX, BuyY);
		EndTurn();
		// Carriage returns are removed so the match holds with either line ending.
		Assert.Contains("Position: 0\nObject: ovo(Clone)\nPosition: 1\nObject: Empty\n", output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void SetSelectionTakesOneKindUpToThree() {
		StartGame("Ana", "Bia");
		Player ana = Controller.thisPlayer;
		// The items are an egg, a baby, then three eggs. The baby is refused while eggs are
		// selected, and the fifth item is refused once three are selected. Clicking selected ones
		// again removes them until nothing is selected.
		Give(ana, 1, 2, 1, 1, 1);
		GameObject[] dinos = ana.Inventory.Select(s => s.dinoObject).ToArray();
		ana.SetSelection(dinos[0]);
		ana.SetSelection(dinos[1]);
		Assert.Equal(1, ana.Selection);
		Assert.Equal(1, ana.SelectionLength);
		ana.SetSelection(dinos[2]);
		ana.SetSelection(dinos[3]);
		ana.SetSelection(dinos[4]);
		Assert.Equal(3, ana.SelectionLength);
		Assert.False(ana.Inventory[4].selected);
		ana.SetSelection(dinos[2]);
		ana.SetSelection(dinos[0]);
		ana.SetSelection(dinos[3]);
		Assert.Equal(0, ana.SelectionLength);
		Assert.Equal(0, ana.Selection);
	}

	[Fact]
	public void ReturnObjectsCountsKindsAndPoints() {
		Player player = new Player();
		int[] kinds = { 1, 1, 2, 3, 4, 4 };
		for (int i = 0; i < kinds.Length; i++) {
			player.Inventory[i].dino = kinds[i];
		}
		// Arguments 1 to 4 count the slots of each kind. Argument 5 sums points with egg 1, baby
		// 3, young 9 and adult 27, giving 2 + 3 + 9 + 54 = 68. Argument 6 gives 0.
		Assert.Equal(new[] { 2, 1, 1, 2, 2 + 3 + 9 + 54, 0 }, new[] { 1, 2, 3, 4, 5, 6 }.Select(player.ReturnObjects));
	}

	[Fact]
	public void ThreePlayersTakeTurnsInOrderAndCountRounds() {
		StartGame("Ana", "Bia", "Caio");
		string[] shown = new string[4];
		for (int i = 0; i < 4; i++) {
			Roll(0);
			EndTurn();
			shown[i] = Shown("PlayerName");
		}
		Assert.Equal(new[] { "Bia", "Caio", "Ana", "Bia" }, shown);
		// Four turns among three players: Ana's second turn starts round 2.
		Assert.Equal(2, Controller.round);
	}

	[Fact]
	public void AndroidTouchMovesThePointerWithItsColliderOnlyWhileTouched() {
		StartGame("Ana", "Bia");
		Player ana = Controller.thisPlayer;
		Give(ana, 1);
		Application.platform = RuntimePlatform.Android;
		Vector2 egg = Game.Spot(ana.Inventory[0].dinoObject);
		Host.Touch(egg.x, egg.y, true);
		Game.Wait(Game.Step);
		Collider2D pointer = GameObject.Find("Pointer").GetComponent<Collider2D>();
		Assert.True(pointer.enabled);
		Assert.Equal(ana.Inventory[0].x, pointer.transform.position.x, 1);
		// The press arrives as a mouse button at (0, 0), yet the egg under the touch is selected,
		// so on Android the pointer follows the touch.
		Host.Mouse(0, 0, true);
		Game.Wait(Game.Step);
		Assert.Equal(1, ana.SelectionLength);
		Host.Touch(0, 0, false);
		Game.Wait(Game.Step);
		Assert.False(pointer.enabled);
	}
}
