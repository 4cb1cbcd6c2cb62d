/*
 * Builds each scene's objects when the host loads it, and turns test actions into host input
 * followed by fixed-length frames. Start registers Build as the builder and then starts the first
 * scene, and Build calls Create once per object. Spot converts an object's position into the
 * top-left pixel coordinates that Click takes. Show lists the current scene's texts, dino
 * positions and drawn items.
 */
using System;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

// Does the Unity player's part: builds each scene's objects, runs the frames and passes on the user's clicks and typing.
public static class Game {
	/// <summary>
	/// One frame lasts 1/16 = 0.0625 seconds, so Wait(1) runs 16 frames.
	/// </summary>
	public const float Step = 1f / 16;

	/// <summary>
	/// Build turns each name into a prefab at the same index of Controller.Dinos, so this order is
	/// the order of that array.
	/// </summary>
	static readonly string[] dinos = { "ovo", "ovoselecionado", "bebe", "bebeselecionado", "jovem", "jovemselecionado", "adulto" };

	public static void Start() {
		Host.Builder = Build;
		Host.Start("SplashScreen");
	}

	public static void Click(float x, float y) {
		// The flag is false for one frame and then true for two, so the hover and the press land
		// on separate frames.
		Host.Mouse(x, y, false);
		Host.Frame(Step);
		Host.Mouse(x, y, true);
		Host.Frame(Step);
		Host.Frame(Step);
	}

	public static void Type(string text) {
		Host.Type(text);
		Host.Frame(Step);
	}

	public static void Wait(float seconds) {
		string scene = Host.Scene;
		// The frame count is rounded up. 1.5 s gives 24 frames, 0.1 s gives 2 (1.6 rounded up),
		// and zero or less gives none.
		for (int i = 0; i < Math.Ceiling(seconds / Step); i++) {
			Host.Frame(Step);
		}
		// If the scene changed during the wait, one more frame of zero length runs.
		if (Host.Scene != scene) {
			Host.Frame(0);
		}
	}

	public static Vector2 Spot(GameObject go) {
		Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
		// Unity's screen y grows upward while Click measures y from the top, so y is flipped: with
		// a height of 768, a point at y 100 becomes 668. Both values are rounded to whole pixels.
		return new Vector2((float)Math.Round(p.x), (float)Math.Round(UnityEngine.Screen.height - p.y));
	}

	public static string Show() {
		StringBuilder s = new StringBuilder("== " + Host.Scene + "\n");
		foreach (GameObject go in Host.Objects) {
			if (go.GetComponent<GUIText>() != null) {
				s.Append("text " + go.name + ": " + go.GetComponent<GUIText>().text + "\n");
			}
			if (go.GetComponent<Text>() != null) {
				s.Append("text " + go.name + ": " + go.GetComponent<Text>().text + "\n");
			}
			if (go.GetComponent<Dino>() != null) {
				Vector2 p = Spot(go);
				s.Append("dino " + go.name + " at " + p.x + " " + p.y + "\n");
			}
		}
		foreach (Drawn d in Host.Drawn) {
			s.Append(d.kind + " " + d.owner + " '" + d.text + "' " + d.rect + "\n");
		}
		return s.ToString();
	}

	static void Build(string scene) {
		switch (scene) {
		case "SplashScreen":
			// Created only in SplashScreen. Tests look it up by this name and tag in later scenes.
			Create("GameStats", typeof(GameStats)).tag = "GameStats";
			Create("LogoOneChange", typeof(LogoOneChange));
			break;
		case "SplashScreenPibid":
			Create("LogoTwoChange", typeof(LogoTwoChange));
			break;
		case "InitialMenu":
			Create("PlayButton", typeof(PlayButton));
			Create("CreditsButton", typeof(CreditsButton));
			Create("SobreButton", typeof(SobreButton));
			break;
		case "Credits":
		case "Sobre":
			Create("CreditsSobreChange", typeof(CreditsSobreChange));
			break;
		case "GameMode":
			Create("OnePlayerButton", typeof(OnePlayerButton));
			Create("TwoPlayerButton", typeof(TwoPlayerButton));
			Create("ThreePlayerButton", typeof(ThreePlayerButton));
			Create("FourPlayerButton", typeof(FourPlayerButton));
			break;
		case "ChoiceCharacter":
			Create("LoadGameStats", typeof(LoadGameStats));
			Create("OkButton", typeof(OkButton));
			break;
		case "GameTurn":
			// Tagged so that Camera.main finds it, which Spot needs in this scene.
			Create("Main Camera", typeof(Camera)).tag = "MainCamera";
			Create("Pointer", typeof(PlayerController), typeof(Collider2D));
			// Created ahead of the buy buttons, because Sound looks these up by name with
			// GameObject.Find and would find nothing earlier.
			foreach (string sound in new string[] { "audioovo", "audiobebe", "audiojovem", "audioadulto" }) {
				Create(sound, typeof(AudioSource));
			}
			Create("PlayerName", typeof(PlayerName), typeof(GUIText));
			Create("DiceResult", typeof(DiceResult), typeof(GUIText));
			Create("DiceButton", typeof(DiceButton));
			Create("BuyEggButton", typeof(BuyEggButton));
			Create("BuyBabyButton", typeof(BuyBabyButton)).GetComponent<BuyBabyButton>().audio = Sound("audiobebe");
			Create("BuyYoungButton", typeof(BuyYoungButton)).GetComponent<BuyYoungButton>().audio = Sound("audiojovem");
			Create("BuyAdultButton", typeof(BuyAdultButton)).GetComponent<BuyAdultButton>().audio = Sound("audioadulto");
			GameObject endTurn = Create("EndTurnButton", typeof(EndTurnButton), typeof(AudioSource));
			endTurn.GetComponent<EndTurnButton>().audio = endTurn.GetComponent<AudioSource>();
			Create("Controller", typeof(Controller)).GetComponent<Controller>().Dinos = Array.ConvertAll(dinos, d => Host.Prefab(d, typeof(Dino), typeof(Collider2D)));
			break;
		case "EndGame":
			Create("Text", typeof(Text));
			Create("EndGameChange", typeof(EndGameChange));
			break;
		}
	}

	static AudioSource Sound(string name) {
		return GameObject.Find(name).GetComponent<AudioSource>();
	}

	/// <summary>
	/// Besides adding the listed components, fills each public Texture2D field of each of them with
	/// a new texture named after the field. Tests see these names as the text of drawn items.
	/// </summary>
	static GameObject Create(string name, params Type[] types) {
		GameObject go = Host.Create(name, types);
		foreach (Type t in types) {
			foreach (FieldInfo f in t.GetFields()) {
				if (f.FieldType == typeof(Texture2D)) {
					f.SetValue(go.GetComponent(t), new Texture2D { name = f.Name });
				}
			}
		}
		return go;
	}
}
