using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu scene as Unity loads it: its objects, wired into MainMenuGameManager's public fields,
/// the frames that Unity runs and the clicks that it turns into MainMenuButtons calls.
/// </summary>
public class MenuScene
{
	/// <summary>
	/// The length of one frame, in seconds.
	/// </summary>
	public const float FrameSeconds = 0.1f;

	public readonly MainMenuGameManager menu;
	/// <summary>
	/// The level buttons "1" to "10". Level 1 is always open; the menu locks and opens the others.
	/// </summary>
	public readonly GameObject[] levelButtons;

	public MenuScene ()
	{
		Application.LoadLevel ("MainMenu");
		menu = new GameObject ("MainMenuGameManager").AddComponent<MainMenuGameManager> ();
		menu.mainMenu = new GameObject ("mainMenu");
		menu.levels = new GameObject ("levels");
		menu.gunSelectionPanels = Objects ("gunPanel", 0, 3);
		menu.loadingPanel = new GameObject ("loading");
		menu.socrePanel = new GameObject ("scorePanel");
		menu.scorenotEnaough = new GameObject ("notEnoughScore");
		menu.sensitivityPanel = new GameObject ("sensitivity");
		menu.slider = new GameObject ("slider").AddComponent<Slider> ();
		menu.soundobj = new GameObject ("sound");
		menu.btnOn = new[] { new GameObject ("soundOff"), new GameObject ("soundOn") };
		menu.joystickButton = new GameObject ("joystick");
		menu.midButton = new GameObject ("midButton");
		// Named by the weapon that each selects: "Weapon1" and "Weapon2" open the first two, and the
		// third is the weapon that the player starts with.
		menu.gameSelectButton = new[] { new GameObject ("weapon1"), new GameObject ("weapon2"), new GameObject ("weapon0") };
		foreach (GameObject g in menu.gameSelectButton) {
			g.AddComponent<Image> ();
			g.AddComponent<Button> ().interactable = g == menu.gameSelectButton [2];
		}
		levelButtons = Objects ("", 1, 10);
		foreach (GameObject g in levelButtons) {
			g.AddComponent<Button> ();
		}
		menu.levelButton = levelButtons.Skip (1).ToArray ();
		menu.locks = Objects ("lock", 2, 9);
		menu.ScoreText = Text ("Score");
		menu.GrenadeText = Text ("GrenadeText");
		menu.GrenadeAmount = Text ("GrenadeAmount");
		menu.GrenadeText1 = Text ("GrenadeText1");
		menu.GrenadeAmount1 = Text ("GrenadeAmount1");
		menu.GrenadeText2 = Text ("GrenadeText2");
		menu.GrenadeAmount2 = Text ("GrenadeAmount2");
	}

	/// <summary>
	/// A click on the button of that name. A level button that is not interactable, or a menu whose
	/// scene is gone, takes none.
	/// </summary>
	public void Click (string name)
	{
		GameObject level = Array.Find (levelButtons, b => b.name == name);
		if (menu.isActiveAndEnabled && (level == null || level.GetComponent<Button> ().interactable))
			menu.MainMenuButtons (name);
	}

	public void Frame ()
	{
		menu.RunFrame (FrameSeconds);
	}

	public void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / FrameSeconds); i++)
			Frame ();
	}

	static GameObject[] Objects (string prefix, int first, int count)
	{
		return Enumerable.Range (first, count).Select (i => new GameObject (prefix + i)).ToArray ();
	}

	static Text Text (string name)
	{
		return new GameObject (name).AddComponent<Text> ();
	}
}
