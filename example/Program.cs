/*
 * Runs the main menu from standard input, one command per line. It builds the scene and runs one
 * frame so the menu's Start and first Update run, then prints the screen. After that, each
 * non-empty line is applied, followed by one more frame and a fresh printout. A line either sets
 * the slider, waits whole frames, opens the privacy policy, rebuilds the scene as after a return
 * from a level, or else clicks the button named by the whole line.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the main menu: builds its scene, turns each line of standard input into a
/// click (or a slider drag, a wait, or a way back from a level), runs a frame and prints the screen.
/// </summary>
static class Program
{
	static void Main ()
	{
		MenuScene scene = new MenuScene ();
		scene.Frame ();
		Show (scene);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			string[] words = line.Split (' ');
			float value = 0;
			// A number counts only when the line is exactly two words, so "wait 2" waits, while
			// "select Gun" fails the parse and falls through to a click on "select Gun".
			bool number = words.Length == 2 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
			if (line == "")
				continue;
			if (words [0] == "slider" && number) {
				scene.menu.slider.value = value;
			} else if (words [0] == "wait" && number) {
				scene.Wait (value);
			} else if (line == "privacy") {
				scene.menu.PrivacyPolicy ();
			} else if (line == "back") {
				// Building a new MenuScene reloads MainMenu and drops the old manager, so the
				// static flag has to be set first for the new manager to see it.
				MainMenuGameManager.menuClicked = true;
				scene = new MenuScene ();
			} else if (line == "won") {
				GameManager.nextLevel = true;
				scene = new MenuScene ();
			} else {
				scene.Click (line);
			}
			scene.Frame ();
			Show (scene);
		}
	}

	static void Show (MenuScene scene)
	{
		MainMenuGameManager m = scene.menu;
		// Once a level's scene has loaded, the old manager is no longer live and its panels would
		// only show stale state.
		if (!m.isActiveAndEnabled) {
			Console.WriteLine ("> scene '" + Application.loadedLevelName + "' is showing; the menu no longer runs (back or won returns to it)");
			return;
		}
		GameObject[] shown = new[] { m.mainMenu, m.levels }.Concat (m.gunSelectionPanels).Concat (new[] { m.loadingPanel, m.socrePanel,
			m.scorenotEnaough, m.sensitivityPanel, m.soundobj, m.joystickButton, m.midButton }).Where (g => g.activeSelf).ToArray ();
		Console.WriteLine ("> screen: " + string.Join (", ", shown.Select (g => g.name)));
		Console.WriteLine ("> Score " + m.ScoreText.text + " | grenades " + m.GrenadeAmount.text + " | sound button "
			+ string.Join (", ", m.btnOn.Where (g => g.activeSelf).Select (g => g.name)) + " | slider " + m.slider.value.ToString (CultureInfo.InvariantCulture));
		Console.WriteLine ("> levels open: " + string.Join (" ", scene.levelButtons.Where (b => b.GetComponent<Button> ().interactable).Select (b => b.name))
			+ " | weapons: " + string.Join (", ", m.gameSelectButton.Select (g => g.name + (g.GetComponent<Button> ().interactable ? " open" : " locked")
			+ (g.GetComponent<Image> ().color == Color.green ? " green" : ""))));
		Console.WriteLine ("> banners: " + string.Join (", ", admob.Admob.Instance ().banners));
	}
}
