/*
 * Walks the menu scenes with timed waits and clicks. The splash screens advance by themselves, and
 * Credits and Sobre return to the menu. Each player count opens ChoiceCharacter with that many
 * text fields, and the typed names reach GameStats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void SplashScreensLeadToTheInitialMenu() {
		Game.Start();
		// At 1.5 s the first splash still shows, at 2 s the second one shows, and by 4 s the menu
		// appears.
		Game.Wait(1.5f);
		Assert.Equal("SplashScreen", Host.Scene);
		Game.Wait(0.5f);
		Assert.Equal("SplashScreenPibid", Host.Scene);
		Game.Wait(2);
		Assert.Equal("InitialMenu", Host.Scene);
		Assert.Single(Host.Objects, go => go.tag == "GameStats");
	}

	[Theory]
	[InlineData(850, 620, "Credits")]
	[InlineData(690, 620, "Sobre")]
	public void CreditsAndSobreGoBackToTheMenuAfterFiveSeconds(float x, float y, string scene) {
		Game.Start();
		Game.Wait(4);
		Game.Click(x, y);
		Assert.Equal(scene, Host.Scene);
		// Still shown 4.5 s after the click and gone by 5 s.
		Game.Wait(4.5f);
		Assert.Equal(scene, Host.Scene);
		Game.Wait(0.5f);
		Assert.Equal("InitialMenu", Host.Scene);
	}

	[Theory]
	[InlineData(300, 250, 1)]
	[InlineData(700, 250, 2)]
	[InlineData(300, 550, 3)]
	[InlineData(700, 550, 4)]
	public void EachPlayerCountOpensChoiceCharacter(float x, float y, int players) {
		Game.Start();
		Game.Wait(4);
		Game.Click(700, 450);
		Assert.Equal("GameMode", Host.Scene);
		Game.Click(x, y);
		Assert.Equal("ChoiceCharacter", Host.Scene);
		Assert.Equal(players, GameObject.Find("GameStats").GetComponent<GameStats>().GameMode);
		Assert.Equal(players, Host.Drawn.Count(d => d.kind == "textfield"));
	}

	[Fact]
	public void NamesAreStoredOnlyWhenNoneIsEmpty() {
		StartGame("Ana", "");
		// The second name was empty, so the OK click left the scene unchanged.
		Assert.Equal("ChoiceCharacter", Host.Scene);
		Game.Type("Bartolomeu Bartolomeu Gusmao");
		Game.Click(950, 720);
		Assert.Equal("GameTurn", Host.Scene);
		GameStats stats = GameObject.Find("GameStats").GetComponent<GameStats>();
		Assert.Equal("Ana", stats.OnePlayerName);
		// Only the first 20 characters of the typed name are kept.
		Assert.Equal("Bartolomeu Bartolome", stats.TwoPlayerName);
		Assert.Equal("Ana", Shown("PlayerName"));
	}
}
