/*
 * Drives the main menu scene by switching between the main menu, three gun panels, the level grid
 * and a loading panel. Score, owned weapons, unlocked levels, grenade count and the slider value
 * live in PlayerPrefs. Start resets the per-load ad flags and starts the AdMob, StartApp and Unity
 * Ads plugins. Update then redraws labels, locks and buttons from PlayerPrefs on each frame, so
 * any value written there shows up one frame later. Buttons call MainMenuButtons with a string
 * that picks a case, and the level cases start HideLoading, which loads a scene after 4.5 seconds.
 * A rewarded ad adds one grenade through HandleShowResult or onRewardedVideoEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;





public class MainMenuGameManager : MonoBehaviour

{
 #region Private

	/// <summary>
	/// Three label pairs. Update fills every pair on each frame with the same stored grenade count
	/// and prompt text.
	/// </summary>
	public Text GrenadeText;
	public Text GrenadeAmount;
	public Text GrenadeText1;
	public Text GrenadeAmount1;
	public Text GrenadeText2;
	public Text GrenadeAmount2;

	/// <summary>
	/// Update and several cases read indexes 0, 1 and 2 directly, so the array needs at least three
	/// panels.
	/// </summary>
	public GameObject[] gunSelectionPanels;
	/// <summary>
	/// Index of the gun panel in view, kept within 0..2 by Next and Previous. Buy reads it to pick
	/// the weapon and its price. It starts at 0 on each scene load because the component is new.
	/// </summary>
	private int gunSelectionPanelIndex;
	public GameObject levels;
	public GameObject mainMenu;
	public static bool menuClicked ;
	public GameObject loadingPanel;
	public float timer = 6;
	/// <summary>
	/// Entry i of locks and of levelButton belongs to the key lvl(i+1), and Update reads indexes 0
	/// to 8, so each array needs at least nine entries.
	/// </summary>
	public GameObject[] locks;
	public GameObject[] levelButton;
	/// <summary>
	/// Static copy of gunSelectionPanelIndex. It changes only when Next or Previous actually moves
	/// the index.
	/// </summary>
	public static int weaponNumber = 0;
	private bool weaponPurchased = false;
	/// <summary>
	/// Buy shows this when the score is below a gun's price and that gun isn't owned yet. btnOk and
	/// Start hide it.
	/// </summary>
	public GameObject scorenotEnaough;
	bool weaponnotSelected = false;
	float timeOfPanel = 0f;


	public Text ScoreText;

	/// <summary>
	/// Update recomputes this panel's visibility on every frame, so a SetActive on it elsewhere
	/// lasts only until the next Update.
	/// </summary>
	public GameObject socrePanel;
	/// <summary>
	/// Indexes 0 and 1 follow the Weapon1 and Weapon2 keys in Update. Start colours index 2 green
	/// without checking any key.
	/// </summary>
	public GameObject[] gameSelectButton;
	/// <summary>
	/// Buy writes this static choice together with the thisSelected key. Start sets it back to 0 on
	/// each menu load, while thisSelected keeps its stored value.
	/// </summary>
	public static int gunSelected = 0;
	ColorBlock thecolor;
	public GameObject midButton;
	public GameObject joystickButton;

	public GameObject soundobj;
	/// <summary>
	/// Static, so the sound choice outlives scene loads. When it is false, Start hides soundobj at
	/// once.
	/// </summary>
	public static bool sOn=true;
	/// <summary>
	/// Needs at least two entries: index 1 is the button shown while sound is on and index 0 the
	/// one shown while it is off.
	/// </summary>
	public GameObject[] btnOn;

	/// <summary>
	/// Once-per-load ad gates. Start sets each one true, and each is cleared only after its
	/// interstitial has actually been shown.
	/// </summary>
	bool returnInterstitialAllowed;
	bool selectGunInterstitialAllowed;
	bool splashAllowed; 
	bool levelInterstitialAllowed;
	public static bool getGrenade;
	/// <summary>
	/// Request flag set by GetGrenade and consumed by the next Update.
	/// </summary>
	public bool videoBool;
    public GameObject sensitivityPanel;
    /// <summary>
    /// Stored under the key slider. Start reads the value back and Update writes it on every frame.
    /// </summary>
    public Slider slider;

    void Start()
	{
        // GetFloat returns 0 for a key never saved, so on a first run the slider gets 0, which the
        // Slider clamps into its own range.
        slider.value = PlayerPrefs.GetFloat("slider");
        sensitivityPanel.SetActive(false);
        videoBool = false;
		getGrenade=false;
		levelInterstitialAllowed = true;
		splashAllowed = true;
		returnInterstitialAllowed=true;
		selectGunInterstitialAllowed=true;


		// Invoke and WaitForSeconds both count scaled time, so the menu's delays run at real speed
		// only with timeScale at 1.
		Time.timeScale = 1f;



		// Gun button 2 is green from the start. Buttons 0 and 1 turn green only once Update finds
		// Weapon1 or Weapon2 stored as 1.
		gameSelectButton [2].GetComponent<Image> ().color = Color.green;

		if (sOn == false) {
			soundobj.SetActive (false);
		}

		gunSelected = 0;
		ScoreText.text = "" + PlayerPrefs.GetInt ("Score");

		weaponnotSelected=false;
		weaponPurchased = false;
		scorenotEnaough.SetActive (false);

		loadingPanel.SetActive (false);

		mainMenu.SetActive (true);
		levels.SetActive (false);

		// Only mainMenu stays visible. Every gun panel starts hidden.
		foreach (GameObject g in gunSelectionPanels) {

			g.SetActive (false);
		}



		//startapp
		StartApp.StartAppWrapper.init ();

		// Preloads a StartApp ad. The splash branch in Update loads another one after showing its
		// splash.
		StartApp.StartAppWrapper.loadAd (); // load an interstitial ad

		//admob
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		// Each later show site checks isInterstitialReady and skips quietly when nothing is
		// loaded, so one interstitial is loaded here and a new one after every show.
		admob.Admob.Instance ().loadInterstitial ();
		admob.Admob.Instance ().removeNativeBanner ("gamePlay");

		// Native banners are tracked by a name string such as mainPanel, gunSelection or loading.
		// Each screen change removes banners by name and shows its own.
		admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 280), admob.AdPosition.MIDDLE_RIGHT, 0, "YOUR_ADMOB_NATIVE_MAIN_UNIT_ID", "mainPanel");



		//startapp
		VideoListenerImplementation videoListener = new VideoListenerImplementation ();
		// The StartApp rewarded path gets its listener here. No code in this class adds a grenade
		// for that path.
		StartApp.StartAppWrapper.setVideoListener (videoListener);
		StartApp.StartAppWrapper.loadAd (StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);


		//admob

		admob.Admob.Instance().loadRewardedVideo ("YOUR_ADMOB_REWARDED_UNIT_ID");
		// Start adds this handler on each menu load, and OnDestroy removes it, so repeated loads
		// do not stack handlers on the singleton.
		admob.Admob.Instance ().rewardedVideoEventHandler += onRewardedVideoEvent;


		//unity ads

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");



				
	}




	// Update is called once per frame
	void Update()
	{

		//slider
		PlayerPrefs.SetFloat("slider", slider.value);

		// Tries AdMob first, then the Unity Ads placement rewardedVideo, then StartApp. Each
		// branch clears videoBool, so one press tries a single network and nothing retries later.
		if (videoBool) {
			if (admob.Admob.Instance ().isRewardedVideoReady ()) {

				admob.Admob.Instance ().showRewardedVideo ();
				videoBool = false;
			} else if (Advertisement.IsReady ("rewardedVideo")) {

				// HandleShowResult runs when the Unity ad closes and adds a grenade only when the
				// result is Finished.
				var options = new ShowOptions { resultCallback = HandleShowResult };
				Advertisement.Show ("rewardedVideo", options);
				videoBool = false;
			}
			else {
				//show startapp
				StartApp.StartAppWrapper.showAd ();
				// A new StartApp rewarded video is loaded right after showing, so a later request
				// has one ready.
				StartApp.StartAppWrapper.loadAd (StartApp.StartAppWrapper.AdMode.REWARDED_VIDEO);
				videoBool = false;
			}
		}
		//grenade

		GrenadeAmount.text = "" + PlayerPrefs.GetInt ("grenadeAmmunation");
		GrenadeText.text = "Watch video Ad to get FREE grenade";
		GrenadeAmount1.text = "" + PlayerPrefs.GetInt ("grenadeAmmunation");
		GrenadeText1.text = " Watch video Ad to get FREE grenade";
		GrenadeAmount2.text = "" + PlayerPrefs.GetInt ("grenadeAmmunation");
		GrenadeText2.text = "Watch video Ad to get FREE grenade";
				
		// menuClicked is static, so it survives the scene load and is set outside this class.
		// returnInterstitialAllowed limits the return interstitial to one per menu load. The
		// loading panel and timers below run even when no interstitial was ready.
		if (menuClicked && returnInterstitialAllowed) {
			
			if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();

				admob.Admob.Instance ().loadInterstitial ();
				admob.Admob.Instance ().removeNativeBanner ("mainPanel");
				admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
				admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
				admob.Admob.Instance ().removeNativeBanner ("gamePlay");
				admob.Admob.Instance ().removeNativeBanner ("gunSelection");
				admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
				returnInterstitialAllowed = false;
			
			
			} 
			menuClicked = false;
			loadingPanel.SetActive (true);
			// removead runs at 5 s and hideLoadingPanel at 6 s, so the loading panel stays up
			// about six seconds after a return to the menu.
			Invoke ("removead", 5f);
			Invoke ("hideLoadingPanel", 6f);

		}



		// The return branch above clears menuClicked before this check, so on a return the splash
		// also runs in the same frame. splashAllowed limits it to once per load.
		if (!menuClicked && splashAllowed) {

			StartApp.StartAppWrapper.showSplash ();
			StartApp.StartAppWrapper.loadAd ();
			splashAllowed = false;

			}
		//sound manager

		if (sOn) {

			// Hides every sound button, then shows the one for the current sOn state. This repeats
			// on each frame.
			foreach(GameObject g in btnOn){
				g.SetActive (false);
			}
			btnOn [1].SetActive (true);
		}
		if(!sOn)
		{

			foreach(GameObject g in btnOn){
				g.SetActive (false);
			}
			btnOn [0].SetActive (true);
		}









		//score panel


		if (mainMenu.activeSelf == true) {
			// Later checks override earlier ones: the panel is hidden on the main menu and shown
			// elsewhere, forced on while any gun panel is open, and forced off while loading. For
			// example, with mainMenu and loadingPanel both active, the result is hidden.
			socrePanel.SetActive (false);
		} else {
			socrePanel.SetActive (true);
		}
		if (gunSelectionPanels [0].activeSelf == true || gunSelectionPanels [1].activeSelf == true || gunSelectionPanels [2].activeSelf == true) {
			socrePanel.SetActive (true);
		}
		if (loadingPanel.activeSelf == true) {
			socrePanel.SetActive (false);
		}
		//gunSelect



		if (PlayerPrefs.GetInt ("Weapon1") == 1) {
			// These blocks only enable and colour a button. With no else branch, a key that isn't
			// 1 leaves the button as it already was.
			gameSelectButton [0].GetComponent<Button> ().interactable = true;
			gameSelectButton [0].GetComponent<Image>().color= Color.green;
		}


		if (PlayerPrefs.GetInt ("Weapon2") == 1) {
			gameSelectButton [1].GetComponent<Button> ().interactable = true;
			gameSelectButton [1].GetComponent<Image>().color= Color.green;
		}



		// Redrawing on each frame shows Buy's deduction without any direct text update.
		ScoreText.text = "" + PlayerPrefs.GetInt ("Score");

		// The static flag is cleared before the call, so the nextLevel case runs once and not
		// again on the next frame.
		if (GameManager.nextLevel) {

			GameManager.nextLevel = false;
			MainMenuButtons ("nextLevel");

		}




		// Level i (1..9) opens only when key lvl i holds exactly 1. Any other value, including the
		// 0 a missing key returns, shows the lock and disables the button. Level 10's button has
		// no check here.
		if (PlayerPrefs.GetInt ("lvl1") == 1) {

			locks [0].SetActive (false);
			levelButton [0].GetComponent<Button> ().interactable = true;
		} else {
			locks [0].SetActive (true);
			levelButton [0].GetComponent<Button> ().interactable = false;

		}

		if (PlayerPrefs.GetInt ("lvl2") == 1) {
			locks [1].SetActive (false);
			levelButton [1].GetComponent<Button> ().interactable = true;
		} else {
			locks [1].SetActive (true);
			levelButton [1].GetComponent<Button> ().interactable = false;
		}

		if (PlayerPrefs.GetInt ("lvl3") == 1) {
			locks [2].SetActive (false);
			levelButton [2].GetComponent<Button> ().interactable = true;
		} else {
			locks [2].SetActive (true);
			levelButton [2].GetComponent<Button> ().interactable = false;
		}
		if (PlayerPrefs.GetInt ("lvl4") == 1) {
			locks [3].SetActive (false);
			levelButton [3].GetComponent<Button> ().interactable = true;
		} else {
			locks [3].SetActive (true);
			levelButton [3].GetComponent<Button> ().interactable = false;
		}

		if (PlayerPrefs.GetInt ("lvl5") == 1) {
			locks [4].SetActive (false);
			levelButton [4].GetComponent<Button> ().interactable = true;
		} else {
			locks [4].SetActive (true);
			levelButton [4].GetComponent<Button> ().interactable = false;
		}

		if (PlayerPrefs.GetInt ("lvl6") == 1) {
			locks [5].SetActive (false);
			levelButton [5].GetComponent<Button> ().interactable = true;
		} else {
			locks [5].SetActive (true);
			levelButton [5].GetComponent<Button> ().interactable = false;
		}

		if (PlayerPrefs.GetInt ("lvl7") == 1) {
			locks [6].SetActive (false);
			levelButton [6].GetComponent<Button> ().interactable = true;
		} else {
			locks [6].SetActive (true);
			levelButton [6].GetComponent<Button> ().interactable = false;
		}

		if (PlayerPrefs.GetInt ("lvl8") == 1) {
			locks [7].SetActive (false);
			levelButton [7].GetComponent<Button> ().interactable = true;
		} else {
			locks [7].SetActive (true);
			levelButton [7].GetComponent<Button> ().interactable = false;
		}

		if (PlayerPrefs.GetInt ("lvl9") == 1) {
			locks [8].SetActive (false);
			levelButton [8].GetComponent<Button> ().interactable = true;
		} else {
			locks [8].SetActive (true);
			levelButton [8].GetComponent<Button> ().interactable = false;
		}




	}



	/// <summary>
	/// Single entry point for menu buttons, where the string picks the case and an unknown string
	/// falls to default and does nothing. Most cases pair panel SetActive calls with removing
	/// native banners by name and showing the banner for the new screen.
	/// </summary>
	public void MainMenuButtons(string name)
	{



		switch (name)
		{

		case "gunSelection":
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("loading");
			admob.Admob.Instance ().removeBanner ("loadingB1");
			admob.Admob.Instance ().removeBanner ("loadingB2");


			// Hides every gun panel, then shows panel 0. gunSelectionPanelIndex is left unchanged.
			foreach (GameObject g in gunSelectionPanels) {
				g.gameObject.SetActive (false);
			}
			gunSelectionPanels [0].gameObject.SetActive (true);
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (300, 180), admob.AdPosition.MIDDLE_RIGHT, 0, "YOUR_ADMOB_NATIVE_GUN_UNIT_ID", "gunSelection");

			break;

		case "Next":
			admob.Admob.Instance ().removeNativeBanner ("loading");

			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}

			// Stops at 2. For example, index 1 becomes 2 and weaponNumber becomes 2; pressing Next
			// again re-shows panel 2 and changes neither.
			if (gunSelectionPanelIndex < 2) {
				gunSelectionPanelIndex++;
				weaponNumber = gunSelectionPanelIndex;
			}

			gunSelectionPanels [gunSelectionPanelIndex].SetActive (true);
			levels.SetActive (false);
			mainMenu.SetActive (false);
			socrePanel.SetActive (true);

			break;


		case "Previous":

			// Stops at 0, the mirror of Next. For example, index 1 becomes 0, and pressing
			// Previous again on 0 leaves both values at 0.
			if (gunSelectionPanelIndex > 0) {
				gunSelectionPanelIndex--;
				weaponNumber = gunSelectionPanelIndex;
			}
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			gunSelectionPanels [gunSelectionPanelIndex].SetActive (true);

			levels.SetActive (false);
			mainMenu.SetActive (false);

			break;

		case "selectLevel":
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			levels.SetActive (true);
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().removeNativeBanner ("loading");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_LEVEL_UNIT_ID", "lvlSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 80), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_LEVEL_UNIT_ID", "lvlSelection1");

			mainMenu.SetActive (false);


			break;
		case "select Gun":

			loadingPanel.SetActive (true);
			// removead at 3 s clears the loading native banner. This case starts no scene load.
			Invoke ("removead", 3f);
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");


			// selectGunInterstitialAllowed is a separate once-per-load gate from
			// returnInterstitialAllowed and levelInterstitialAllowed, so this interstitial can show
			// even after the level-start one has.
			if (selectGunInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					selectGunInterstitialAllowed = false;
				} 
			}

			break;
		case "backLevelPanel":
			admob.Admob.Instance().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().showNativeBannerRelative(new admob.AdSize (300, 180), admob.AdPosition.MIDDLE_RIGHT, 0, "YOUR_ADMOB_NATIVE_GUN_UNIT_ID", "gunSelection");
			gunSelectionPanels [0].SetActive (true);
			levels.SetActive (false);
			mainMenu.SetActive (false);
			socrePanel.SetActive (true);

			break;

		case "backMainMenu":
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");

			admob.Admob.Instance().showNativeBannerRelative (new admob.AdSize (300, 280), admob.AdPosition.MIDDLE_RIGHT, 0, "YOUR_ADMOB_NATIVE_MAIN_UNIT_ID", "mainPanel");
			foreach (GameObject g in gunSelectionPanels) {
				g.gameObject.SetActive (false);
			}
			levels.SetActive (false);
			mainMenu.SetActive (true);

			break;

		// Update reaches this case through GameManager.nextLevel. It opens the level grid without
		// the two lvlSelection banners that selectLevel shows.
		case "nextLevel":
			admob.Admob.Instance ().removeNativeBanner ("loading");
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");

			foreach (GameObject g in gunSelectionPanels) {
				g.gameObject.SetActive (false);
			}
			levels.SetActive (true);
			mainMenu.SetActive (false);
			socrePanel.SetActive (true);
			break;
		case "btnOk":
			scorenotEnaough.SetActive (false);

			break;
		// First records the panel in view as the chosen gun, in both gunSelected and thisSelected,
		// whether or not that gun is owned or affordable. Only then does it try to buy: panel 1
		// costs 300 and sets Weapon1, panel 2 costs 500 and sets Weapon2, and panel 0 has no
		// price.
		case "Buy":

			if (gunSelectionPanelIndex == 1) {
				
				gunSelected = 1;
				PlayerPrefs.SetInt ("thisSelected", 1);
			}
			if (gunSelectionPanelIndex == 2) {
				gunSelected = 2;
				PlayerPrefs.SetInt ("thisSelected", 2);
			}
			if (gunSelectionPanelIndex == 0) {
					PlayerPrefs.SetInt("thisSelected",0);
				gunSelected = 0;
			}
			print (gunSelected);
			// Example: with a score of 450 on panel 1 and Weapon1 unset, 450 >= 300, so Weapon1
			// becomes 1 and Score becomes 150. With 450 on panel 2, 450 < 500 shows
			// scorenotEnaough. An owned weapon is neither charged again nor warned about.
			var myScore = PlayerPrefs.GetInt ("Score");

			if (gunSelectionPanelIndex == 1 && myScore >= 300) {
				if (PlayerPrefs.GetInt ("Weapon1") != 1) {
					print (gunSelectionPanelIndex);
					myScore = myScore - 300;

					PlayerPrefs.SetInt ("Weapon1", 1);
					PlayerPrefs.SetInt ("Score", myScore);
				}
			} else if (gunSelectionPanelIndex == 1 && myScore < 300) {
				
				if (PlayerPrefs.GetInt ("Weapon1") != 1) {
					scorenotEnaough.SetActive (true);
				}
			}

			if (gunSelectionPanelIndex == 2 && myScore >= 500) {
				if (PlayerPrefs.GetInt ("Weapon2") != 1) {
					

					print (gunSelectionPanelIndex);
					myScore = myScore - 500;
					PlayerPrefs.SetInt ("Score", myScore);

					PlayerPrefs.SetInt ("Weapon2", 1);
					gameSelectButton [1].GetComponent<Button> ().interactable = false;

				}
			}else if(gunSelectionPanelIndex == 2 && myScore < 500)
			
				{
				if (PlayerPrefs.GetInt ("Weapon2") != 1) {
					scorenotEnaough.SetActive (true);
					}
				}
			break;
		case "GetGrenade":

			// Only raises the flag. The next Update chooses the ad network and shows the ad.
			videoBool = true;
			break;
		case "showSentivityPanel":
            // Toggles the sensitivity panel so one button both opens and closes it.
            if (sensitivityPanel.activeSelf==false)
            {
                sensitivityPanel.SetActive(true);
            }
            else
            {
                sensitivityPanel.SetActive(false);
            }

			break;
		// The level cases share one pattern: clear banners, show the loading banner, queue
		// removead, show at most one interstitial under levelInterstitialAllowed, hide the menus,
		// show the loading panel and start HideLoading with a scene name.
		case "1":
			loadingPanel.SetActive (true);
			StartCoroutine (HideLoading ("Leve12"));
			levels.SetActive (false);
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 2f);
			// levelInterstitialAllowed is shared by all level cases, so after one level-start
			// interstitial the later cases skip it until the menu reloads.
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
			gunSelectionPanels [0].SetActive (false);
			gunSelectionPanels [1].SetActive (false);
			gunSelectionPanels [2].SetActive (false);
			socrePanel.SetActive (false);

			break;
		case "2":
			
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			// StartCoroutine runs HideLoading at once up to its first yield, so the "loading"
			// banner shown here is removed again by HideLoading's first line. In case "1" the
			// coroutine starts before the banner is shown, so that banner stays until removead runs
			// at 2 s.
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			levelInterstitialAllowed = true;
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();

					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("2"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;
		case "3":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("3"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;
		case "4":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("4"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;
		case "5":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("5"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;
		case "6":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("6"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;
		case "7":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("7"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;

		case "8":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("8"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);
			break;
		case "9":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			Invoke ("removead", 4f);
			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}
				levels.SetActive (false);
				loadingPanel.SetActive (true);
				StartCoroutine (HideLoading ("9"));
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);
			break;
		case "10":
			admob.Admob.Instance ().removeNativeBanner ("mainPanel");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection");
			admob.Admob.Instance ().removeNativeBanner ("lvlSelection1");
			admob.Admob.Instance ().removeNativeBanner ("gamePlay");
			admob.Admob.Instance ().removeNativeBanner ("gunSelection");
			admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (300, 300), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_LOADING_UNIT_ID", "loading");
			// Level 10 queues removead at 6 s, while levels 2 to 9 queue it at 4 s.
			Invoke ("removead", 6f);

			if (levelInterstitialAllowed == true) {
				if (admob.Admob.Instance ().isInterstitialReady ()) {
					admob.Admob.Instance ().showInterstitial ();


					admob.Admob.Instance ().loadInterstitial ();
					levelInterstitialAllowed = false;
				}
			}

			levels.SetActive (false);
			loadingPanel.SetActive (true);
			StartCoroutine (HideLoading ("10"));
			
			foreach (GameObject g in gunSelectionPanels) {
				g.SetActive (false);
			}
			socrePanel.SetActive (false);

			break;

		case "midButton":

			break;

		case "joystick":
			
			joystickButton.SetActive (false);

		
			break;

		case "on":
		

			// Writes the static sOn, so the choice survives scene loads. It updates btnOn at once
			// instead of waiting for the next Update.
			soundobj.SetActive (true);
			sOn = true;
			foreach (GameObject g in btnOn) {
				g.SetActive (false);
			}
			btnOn [1].SetActive (true);

			break;

		case "off":
		

			// Turns sound off with the same steps as on, and shows btnOn[0].
			soundobj.SetActive (false);
			sOn = false;


			foreach (GameObject g in btnOn) {
				g.SetActive (false);
			}
			btnOn [0].SetActive (true);
			break;


		default:
			break;
		}
	}


	//unity ads
	private void HandleShowResult(ShowResult result)
	{
		// Only Finished adds a grenade, by reading grenadeAmmunation, adding one and writing it
		// back. For example, a stored 3 becomes 4 and the labels show 4 on the next frame. Skipped
		// and Failed only log.
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");

			int grenades = PlayerPrefs.GetInt ("grenadeAmmunation");
			grenades ++;
			PlayerPrefs.SetInt ("grenadeAmmunation", grenades);

			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");

			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}







	/// <summary>
	/// Queued 6 s after a return to the menu. It removes the gamePlay and loading banners before
	/// hiding the panel.
	/// </summary>
	void hideLoadingPanel(){
		
		print(loadingPanel.activeSelf+"active loadingpanel");
	admob.Admob.Instance ().removeNativeBanner ("gamePlay");
		admob.Admob.Instance ().removeNativeBanner ("loading");
			loadingPanel.SetActive (false);
	}


	/// <summary>
	/// Invoke finds this method by its name string at run time, so renaming it would break every
	/// Invoke("removead", ...) call without a compile error.
	/// </summary>
	void removead(){


		admob.Admob.Instance ().removeNativeBanner ("loading");
	}



	/// <summary>
	/// Opens the policy page through Application.OpenURL. It takes no argument and is separate from
	/// MainMenuButtons.
	/// </summary>
	public void PrivacyPolicy()
	{
		Application.OpenURL( "https://studio.example/p/privacy-policy.html");
	}

	void showLoadingScreen(){
		
		loadingPanel.SetActive (true);
	}
	/// <summary>
	/// Removes the loading banners at once, then waits 4.5 s of scaled time before it loads the
	/// scene by name. The name has to match a scene in the build.
	/// </summary>
	IEnumerator HideLoading (string scenename)
	{
		
		admob.Admob.Instance().removeNativeBanner("loading");
		admob.Admob.Instance().removeBanner("loadingB1");
		admob.Admob.Instance().removeBanner("loadingB2");
		yield return new WaitForSeconds(4.5f);
		Application.LoadLevel(scenename);
	}


	/// <summary>
	/// Receives every AdMob rewarded event but acts only on onRewarded. It adds one grenade the
	/// same way HandleShowResult does, then loads the next rewarded video so isRewardedVideoReady
	/// can be true on a later request.
	/// </summary>
	private void onRewardedVideoEvent ( string eventName , string sender ) {
		if (eventName == admob.AdmobEvent.onRewarded) {
			int grenades = PlayerPrefs.GetInt ("grenadeAmmunation");
			grenades ++;

			PlayerPrefs.SetInt ("grenadeAmmunation", grenades);

			admob.Admob.Instance ().loadRewardedVideo ("YOUR_ADMOB_REWARDED_UNIT_ID");
		} 

	}

	/// <summary>
	/// Start adds the handler to the AdMob singleton on each menu load, so it is taken off again here.
	/// </summary>
	void OnDestroy () {
		admob.Admob.Instance ().rewardedVideoEventHandler -= onRewardedVideoEvent;
	}
	#endregion
}
