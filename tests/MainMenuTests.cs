/*
 * Checks the main menu end to end through MenuScene. Each test starts from empty PlayerPrefs, a
 * fresh AdMob instance and reset static flags. It clicks buttons by name with one frame after
 * each. It then asserts on panel visibility, texts, saved values and the console lines that the ad
 * classes and Application write. Console output is captured per test so that Shown can count how
 * often an ad played.
 */
using System.IO;
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job of the main menu, then the rules they rest on, each through the real
/// MainMenuGameManager in the scene that the example builds.
/// </summary>
public class MainMenuTests
{
	readonly StringWriter console = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one; the tests share
	/// the PlayerPrefs file and static fields, which is also why parallel runs are turned off.
	/// </summary>
	public MainMenuTests ()
	{
		PlayerPrefs.DeleteAll ();
		Admob.Reset ();
		MainMenuGameManager.menuClicked = false;
		MainMenuGameManager.sOn = true;
		GameManager.nextLevel = false;
		System.Console.SetOut (console);
	}

	static MenuScene Open ()
	{
		MenuScene scene = new MenuScene ();
		scene.Frame ();
		return scene;
	}

	/// <summary>
	/// The frame after each click lets Update and any due Invoke or coroutine run before the next
	/// click, as between real taps.
	/// </summary>
	static void Click (MenuScene scene, params string[] names)
	{
		foreach (string name in names) {
			scene.Click (name);
			scene.Frame ();
		}
	}

	static string GunPanels (MenuScene scene)
	{
		return string.Join (",", scene.menu.gunSelectionPanels.Where (g => g.activeSelf).Select (g => g.name));
	}

	int Shown (string what)
	{
		// Counts whole lines equal to the text; trimming drops the carriage return that splitting
		// on line feeds can leave behind.
		return console.ToString ().Split ('\n').Count (l => l.Trim () == what);
	}

	[Fact]
	public void Opening_ShowsMainMenuWithSavedScoreSliderAndBanner ()
	{
		PlayerPrefs.SetInt ("Score", 70);
		PlayerPrefs.SetFloat ("slider", 0.4f);
		MainMenuGameManager m = Open ().menu;

		Assert.True (m.mainMenu.activeSelf);
		Assert.DoesNotContain (new[] { m.levels, m.loadingPanel, m.socrePanel, m.scorenotEnaough, m.sensitivityPanel }.Concat (m.gunSelectionPanels), g => g.activeSelf);
		Assert.Equal ("70", m.ScoreText.text);
		Assert.Equal (0.4f, m.slider.value);
		Assert.Equal (new[] { "mainPanel" }, Admob.Instance ().banners);
	}

	[Fact]
	public void SavedProgress_OpensLevelsWeaponsAndShowsGrenades ()
	{
		// Saving lvl3 is expected to open button "4" and hide lock4, so key lvlN opens level N+1.
		PlayerPrefs.SetInt ("lvl3", 1);
		PlayerPrefs.SetInt ("Weapon2", 1);
		PlayerPrefs.SetInt ("grenadeAmmunation", 4);
		MenuScene scene = Open ();
		MainMenuGameManager m = scene.menu;

		Assert.Equal (new[] { "1", "4" }, scene.levelButtons.Where (b => b.GetComponent<Button> ().interactable).Select (b => b.name));
		Assert.Equal (new[] { "lock4" }, m.locks.Where (g => !g.activeSelf).Select (g => g.name));
		Assert.True (m.gameSelectButton [1].GetComponent<Button> ().interactable);
		Assert.Equal (Color.green, m.gameSelectButton [1].GetComponent<Image> ().color);
		Assert.False (m.gameSelectButton [0].GetComponent<Button> ().interactable);
		Assert.All (new[] { m.GrenadeAmount, m.GrenadeAmount1, m.GrenadeAmount2 }, t => Assert.Equal ("4", t.text));
	}

	[Fact]
	public void BrowsingGuns_StopsAtBothEnds ()
	{
		MenuScene scene = Open ();

		Click (scene, "gunSelection");
		Assert.Equal ("gunPanel0", GunPanels (scene));
		Click (scene, "Next", "Next", "Next");
		Assert.Equal ("gunPanel2", GunPanels (scene));
		Assert.False (scene.menu.mainMenu.activeSelf);
		Click (scene, "Previous", "Previous", "Previous");
		Assert.Equal ("gunPanel0", GunPanels (scene));
	}

	[Fact]
	public void BuyingGuns_ChargesOnceOrShowsNotEnoughScore ()
	{
		PlayerPrefs.SetInt ("Score", 350);
		MenuScene scene = Open ();

		// From a score of 350 the first Buy leaves 50, so Weapon1 is expected to cost 300; the
		// second Buy must not charge again.
		Click (scene, "gunSelection", "Next", "Buy", "Buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon1"));
		Assert.Equal ("50", scene.menu.ScoreText.text);
		Assert.True (scene.menu.gameSelectButton [0].GetComponent<Button> ().interactable);

		Click (scene, "Next", "Buy");
		Assert.True (scene.menu.scorenotEnaough.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Weapon2"));
		Click (scene, "btnOk");
		Assert.False (scene.menu.scorenotEnaough.activeSelf);

		// At 600 the expected 100 makes Weapon2 cost 500, again charged once over two Buy clicks.
		PlayerPrefs.SetInt ("Score", 600);
		Click (scene, "Buy", "Buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon2"));
		Assert.Equal ("100", scene.menu.ScoreText.text);
	}

	[Fact]
	public void LevelScreen_OpensAndGoesBack ()
	{
		MenuScene scene = Open ();
		MainMenuGameManager m = scene.menu;

		Click (scene, "gunSelection", "Next", "Next", "selectLevel");
		Assert.True (m.levels.activeSelf);
		Assert.Equal ("", GunPanels (scene));
		Click (scene, "backLevelPanel");
		Assert.False (m.levels.activeSelf);
		Assert.Equal ("gunPanel0", GunPanels (scene));
		Click (scene, "backMainMenu");
		Assert.True (m.mainMenu.activeSelf);
		Assert.Equal ("", GunPanels (scene));
	}

	[Fact]
	public void StartingLevel_ShowsLoadingThenLoadsItsSceneAfterFourAndAHalfSeconds ()
	{
		PlayerPrefs.SetInt ("lvl1", 1);
		MenuScene scene = Open ();

		// With only lvl1 saved, level 3 stays locked, so MenuScene.Click drops that tap and no
		// loading panel shows.
		Click (scene, "selectLevel", "3");
		Assert.False (scene.menu.loadingPanel.activeSelf);
		Click (scene, "2");
		Assert.True (scene.menu.loadingPanel.activeSelf);
		// Click's own frame plus 43 frames make 4.4 seconds, short of 4.5; two more frames pass
		// it, and loading the level's scene destroys the manager.
		scene.Wait (4.3f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		scene.Wait (0.2f);
		Assert.Equal ("2", Application.loadedLevelName);
		Assert.False (scene.menu.isActiveAndEnabled);
	}

	[Fact]
	public void SelectGun_ShowsLoadingAndOneInterstitialPerMenuLoad ()
	{
		MenuScene scene = Open ();

		// The second tap shows no second interstitial; only a new menu load through Open does.
		Click (scene, "select Gun", "select Gun");
		Assert.True (scene.menu.loadingPanel.activeSelf);
		Assert.Equal (1, Shown ("AdMob: interstitial shown"));
		Click (Open (), "select Gun");
		Assert.Equal (2, Shown ("AdMob: interstitial shown"));
	}

	[Fact]
	public void GetGrenade_AddsOneOnceTheVideoHasPlayed ()
	{
		MenuScene scene = Open ();

		Click (scene, "GetGrenade");
		Assert.Equal (1, PlayerPrefs.GetInt ("grenadeAmmunation"));
		Assert.Equal ("1", scene.menu.GrenadeAmount.text);

		// PlayerPrefs outlive the scene, so a second menu load adds to the first grenade.
		Click (Open (), "GetGrenade");
		Assert.Equal (2, PlayerPrefs.GetInt ("grenadeAmmunation"));
	}

	[Fact]
	public void Sound_OffAndOnSwitchTheSoundAndLastAcrossReloads ()
	{
		MenuScene scene = Open ();
		MainMenuGameManager m = scene.menu;

		Click (scene, "off");
		Assert.False (m.soundobj.activeSelf);
		Assert.True (m.btnOn [0].activeSelf && !m.btnOn [1].activeSelf);
		Click (scene, "on");
		Assert.True (m.soundobj.activeSelf);
		Assert.True (m.btnOn [1].activeSelf && !m.btnOn [0].activeSelf);
		// The choice must come back in a freshly loaded menu, so it has to be kept outside the
		// scene.
		Click (scene, "off");
		m = Open ().menu;
		Assert.False (m.soundobj.activeSelf);
		Assert.True (m.btnOn [0].activeSelf);
	}

	[Fact]
	public void Sensitivity_PanelTogglesAndSliderValueComesBack ()
	{
		MenuScene scene = Open ();

		Click (scene, "showSentivityPanel");
		Assert.True (scene.menu.sensitivityPanel.activeSelf);
		Click (scene, "showSentivityPanel");
		Assert.False (scene.menu.sensitivityPanel.activeSelf);
		// The test relies on the frame after the change to store the value, since the next Open
		// reads it back.
		scene.menu.slider.value = 0.8f;
		scene.Frame ();
		Assert.Equal (0.8f, Open ().menu.slider.value);
	}

	[Fact]
	public void BackFromLevel_MenuButtonShowsLoadingForSixSecondsAndNextLevelOpensLevels ()
	{
		// Set before the scene is built, as a level's menu button would, so the menu's first frame
		// already shows the loading panel.
		MainMenuGameManager.menuClicked = true;
		MenuScene scene = Open ();

		Assert.True (scene.menu.loadingPanel.activeSelf);
		// Open's frame and 57 more make 5.8 seconds with the panel still up; three more frames
		// reach 6.1 and it is gone.
		scene.Wait (5.7f);
		Assert.True (scene.menu.loadingPanel.activeSelf);
		scene.Wait (0.3f);
		Assert.False (scene.menu.loadingPanel.activeSelf);

		// With nextLevel set, a fresh menu opens on the level screen rather than the main menu.
		GameManager.nextLevel = true;
		MainMenuGameManager m = Open ().menu;
		Assert.True (m.levels.activeSelf);
		Assert.False (m.mainMenu.activeSelf);
	}

	[Fact]
	public void Joystick_HidesTheJoystickButton ()
	{
		MenuScene scene = Open ();

		Click (scene, "joystick");
		Assert.False (scene.menu.joystickButton.activeSelf);
	}

	[Fact]
	public void PrivacyPolicy_OpensThePolicyAddress ()
	{
		// Application.OpenURL here only writes the address it would open to the console.
		Open ().menu.PrivacyPolicy ();

		Assert.Contains ("would open https://studio.example/p/privacy-policy.html", console.ToString ());
	}

	[Fact]
	public void RewardedGrenade_FallsBackFromAdMobToUnityAdsToStartApp ()
	{
		MenuScene scene = Open ();
		// With no AdMob video ready, the tap has to fall back to Unity Ads.
		Admob.Instance ().rewardedVideoReady = false;

		Click (scene, "GetGrenade");
		Assert.Equal (1, Shown ("Unity Ads: video 'rewardedVideo' played to its end"));
		Assert.Equal (1, PlayerPrefs.GetInt ("grenadeAmmunation"));

		// The splash step in the first Update loaded a StartApp interstitial after Start's rewarded
		// video, so the first tap that reaches StartApp shows that; the next one plays the video.
		Advertisement.isInitialized = false;
		Click (scene, "GetGrenade", "GetGrenade");
		Assert.Equal (1, Shown ("StartApp: rewarded video played to its end"));
		Assert.Equal (2, PlayerPrefs.GetInt ("grenadeAmmunation"));
	}

	[Fact]
	public void Start_PutsTimeScaleBackSoALevelStillLoads ()
	{
		// A scale of zero would stop the clock that Invoke and coroutines run on, so the level can
		// load only if the menu's Start restores the scale.
		Time.timeScale = 0;
		MenuScene scene = Open ();

		Click (scene, "selectLevel", "1");
		scene.Wait (4.5f);
		Assert.Equal ("Leve12", Application.loadedLevelName);
	}
}
