/*
 * Runs the main menu of a four-seat board game. It animates the menu in and out. In single-player
 * mode it lets the user cycle each seat between human, computer and empty; in multiplayer mode it
 * fills the seats from a player count and the local seat ID. It then writes the seat setup to
 * PlayerPrefs and loads the "Game" scene after a dice animation. Start calls fromBegin, which
 * caches the sprite, text and button components and then resets every element to its start pose;
 * StartAfterMultiplayerPopUp fills the seats for the current mode and showScreen tweens them in,
 * with input turned on later by a delayed addEvents. The four custom_ arrays hold each seat's kind
 * and are read by the Play check, setTextInScreen and goToDiceAnimation. Most ordering rests on
 * Invoke and iTween delays, so changing one timing can let input or a scheduled call land before
 * its animation ends.
 */
using UnityEngine;

/// <summary>
/// Unity adds a PhotonView to the object when this component is attached, and will not let the
/// PhotonView be removed while this component is there.
/// </summary>
[RequireComponent(typeof(PhotonView))]

public class MainMenu : Photon.MonoBehaviour {

	/// <summary>
	/// Holds the AllTextFields component that SetNewLanguage asks to redraw its text.
	/// </summary>
	public GameObject MainMenu_GO;
	/// <summary>
	/// Scaled to full size at once by showScreen, with no tween.
	/// </summary>
	public GameObject MainMenu_Bg_Holder_GO;
	/// <summary>
	/// Starts at scale 0, is set to full size by showScreen, and shrinks to 0.001 while the dice
	/// animation plays.
	/// </summary>
	public GameObject MainMenu_Bg_GO;
	/// <summary>
	/// Activated by StartAfterMultiplayerPopUp before the seats are laid out.
	/// </summary>
	public GameObject MainMenu_Rect_GO;
	
	/// <summary>
	/// In-game background: hidden at scale 0 by beginParemeters, then shown and grown to full size
	/// half a second into the dice animation.
	/// </summary>
	public GameObject BgInGame_GO;
	/// <summary>
	/// Play button: visible only in single-player mode, and only while checkPlayButtonActivity
	/// allows it.
	/// </summary>
	public GameObject Play_GO;
	/// <summary>
	/// Opens and closes the settings tray; SettingButtonPressed runs the toggle.
	/// </summary>
	public GameObject Settings_GO;
	public GameObject Help_GO;
	/// <summary>
	/// Only one of SoundOn_GO and SoundOff_GO is visible and enabled at a time, chosen by soundB.
	/// </summary>
	public GameObject SoundOn_GO;
	public GameObject SoundOff_GO;
	/// <summary>
	/// Hidden at Start when the stored "MoreAps" string equals "false".
	/// </summary>
	public GameObject More_GO;
	
	public GameObject Logo_GO;
	/// <summary>
	/// setLogo shows either the image title or the text title, depending on the active language.
	/// </summary>
	public GameObject LogoTitleImages_GO;
	public GameObject LogoTitleTxt_GO;
	/// <summary>
	/// Rests under the More button while the tray is closed and slides right when the tray opens.
	/// </summary>
	public GameObject LangBtn_GO;	
	
	/// <summary>
	/// The holders start at scale 0 and pop in to scale 1 in showScreen.
	/// </summary>
	public GameObject Player_1_Holder_GO;
	public GameObject Player_2_Holder_GO;
	public GameObject Player_3_Holder_GO;
	public GameObject Player_4_Holder_GO;
	
	/// <summary>
	/// Each seat has four overlay objects: user, CPU, empty and multiplayer. The code keeps exactly
	/// one of them active, matching the flag set for that seat in the custom_ arrays.
	/// </summary>
	public GameObject Player_User_1_GO;
	public GameObject Player_User_2_GO;
	public GameObject Player_User_3_GO;
	public GameObject Player_User_4_GO;
	
	public GameObject Player_CPU_1_GO;
	public GameObject Player_CPU_2_GO;
	public GameObject Player_CPU_3_GO;
	public GameObject Player_CPU_4_GO;
	
	public GameObject Player_EMPTY_1_GO;
	public GameObject Player_EMPTY_2_GO;
	public GameObject Player_EMPTY_3_GO;
	public GameObject Player_EMPTY_4_GO;
	
	public GameObject Player_Multiplayer_1_GO;
	public GameObject Player_Multiplayer_2_GO;
	public GameObject Player_Multiplayer_3_GO;
	public GameObject Player_Multiplayer_4_GO;
	
	/// <summary>
	/// These icons are only recoloured here, with the colour of their seat.
	/// </summary>
	public GameObject Player_MultiplayerIcon_1_GO;
	public GameObject Player_MultiplayerIcon_2_GO;
	public GameObject Player_MultiplayerIcon_3_GO;
	public GameObject Player_MultiplayerIcon_4_GO;
	
	/// <summary>
	/// Carries the IconsPlayerCPU component, which is told about every change of seat kind using
	/// seat numbers 1 to 4.
	/// </summary>
	public GameObject PlayerScript_GO;
	
	public GameObject Player_TXT_Holder_GO;
	/// <summary>
	/// Seat labels, set from playerNames by seat kind.
	/// </summary>
	public GameObject Player_1_TXT_GO;
	public GameObject Player_2_TXT_GO;
	public GameObject Player_3_TXT_GO;
	public GameObject Player_4_TXT_GO;
	
	/// <summary>
	/// Exit prompt: parked at x = -30 while closed and moved to the origin while open.
	/// </summary>
	public GameObject ExitScreen_GO;
	public GameObject DiceAnimation_GO;
	/// <summary>
	/// Static dice face, shown once the dice animation clip completes.
	/// </summary>
	public GameObject Dice_6_GO;
	
	/// <summary>
	/// Tapping these raises ButtonPressedEvent; the seat handlers are attached and detached in step
	/// with the menu's input state.
	/// </summary>
	public GameObject Player_1_Btn_GO;
	public GameObject Player_2_Btn_GO;
	public GameObject Player_3_Btn_GO;
	public GameObject Player_4_Btn_GO;
	
	public GameObject HelpPopUp_GO;
	/// <summary>
	/// Dark background behind the settings tray; while its button is enabled, a tap on it closes
	/// the tray.
	/// </summary>
	public GameObject BlackBg_GO;
	public GameObject ExitPopUpYesBtn_GO;
	public GameObject ExitPopUpNoBtn_GO;
	/// <summary>
	/// Tutorial hand, shown by addTutorial and hidden by removeTutoria.
	/// </summary>
	public GameObject HandAnimation_GO;
	
	public AudioClip ButtonClickSFX;
	public AudioClip ButtonClickErrorSFX;
	public AudioClip RollDiceSFX;
	public AudioClip UITransition_1_SFX;
	public AudioClip UITransition_2_SFX;
	public AudioClip UITransition_3_SFX;
	
	/// <summary>
	/// Set by the two ...FromOut methods from outside; this class only writes it and passes it on
	/// to setActivePlayerFromMyltiplayer.
	/// </summary>
	public int numberOfPlayers;
	
	/// <summary>
	/// Holds the Multiplayer component, which supplies playerID and handles connecting, leaving and
	/// its own buttons.
	/// </summary>
	public GameObject Multiplayer_GO;
	public GameObject MultiplayerPopUp_GO;
	public GameObject MultiplayerLogoH_GO;
	public GameObject TipStats_GO;
	public GameObject TipStatsSinglePlayer_GO;
	public GameObject BackBtn_GO;
	public GameObject LanguagePopUp_GO;
	
	/// <summary>
	/// Mode flags set from outside; singlePlayB starts true. When both are true,
	/// StartAfterMultiplayerPopUp takes the single-player path, while showScreen and the event
	/// methods test each flag on its own.
	/// </summary>
	public bool singlePlayB = true;
	public bool multiplayerB;
	
	/// <summary>
	/// The cached components from here down are filled by fromBegin, so they stay null until Start
	/// has run.
	/// </summary>
	private tk2dSprite player_User_1_Sprite;
	private tk2dSprite player_User_2_Sprite;
	private tk2dSprite player_User_3_Sprite;
	private tk2dSprite player_User_4_Sprite;
	
	private tk2dSprite player_CPU_1_Sprite;
	private tk2dSprite player_CPU_2_Sprite;
	private tk2dSprite player_CPU_3_Sprite;
	private tk2dSprite player_CPU_4_Sprite;
	
	private tk2dSprite player_EMPTY_1_Sprite;
	private tk2dSprite player_EMPTY_2_Sprite;
	private tk2dSprite player_EMPTY_3_Sprite;
	private tk2dSprite player_EMPTY_4_Sprite;
	
	private tk2dTextMesh player_1_txt;
	private tk2dTextMesh player_2_txt;
	private tk2dTextMesh player_3_txt;
	private tk2dTextMesh player_4_txt;
	
	/// <summary>
	/// Its AnimationCompleted callback is set in goToDiceAnimation.
	/// </summary>
	private tk2dSpriteAnimator diceAnimation;
	
	private tk2dButton PlayBtn;
	private tk2dButton Player_1_Btn;
	private tk2dButton Player_2_Btn;
	private tk2dButton Player_3_Btn;
	private tk2dButton Player_4_Btn;
	
	/// <summary>
	/// Index meaning used across the class: 0 is human, 1 is computer, 2 is empty, 3 is internet.
	/// setTextInScreen reloads all four after a language change.
	/// </summary>
	private string[] playerNames = new string[4] {Language.GetDataS("mmPlayer"), Language.GetDataS("mmRobot"), Language.GetDataS("mmEmpty"), Language.GetDataS("mmInternet")};
	
	/// <summary>
	/// Default single-player seats: seat 1 human, seat 2 computer, seats 3 and 4 empty. For each
	/// seat index, one flag across the four arrays is true; playerButtonPressed reads them in the
	/// order user, CPU, empty.
	/// </summary>
	private bool[] custom_User = new bool[4] {true, false, false, false};
	private bool[] custom_CPU = new bool[4] {false, true, false, false};
	private bool[] custom_EMPTY = new bool[4] {false, false, true, true};
	private bool[] custom_Multiplayer = new bool[4] {false, false, false, false};
	
	/// <summary>
	/// Counts interstitials shown since the last rewarded video. It is read from and written to
	/// PlayerPrefs under "isVideoAdsTurn".
	/// </summary>
	private int videoAdsShowed;
	
	/// <summary>
	/// Logo y position the logo slides up to when the menu hides.
	/// </summary>
	private float logoBeginPosY = 17f;
	
	/// <summary>
	/// The tips start at y = -15 and slide up to y = -7.8; the multiplayer tip keeps x = -7.2 and
	/// the single-player tip uses x = 0.
	/// </summary>
	private float tipStatsPosX = -7.2f;
	private float tipStatsBeginPosY = -15f;
	private float tipStatsEndPosY = -7.8f;
	
	/// <summary>
	/// More slides in from x = -10 to x = -6.66.
	/// </summary>
	private float moreBeginPosX = -10f;
	private float moreEndPosX = -6.66f;
	
	/// <summary>
	/// Settings slides in from x = 10 to x = 6.75. Help and Sound are parked at 6.75, behind
	/// Settings, while the tray is closed.
	/// </summary>
	private float settingsBeginPosX = 10f;
	private float settingsEndPosX = 6.75f;
	
	/// <summary>
	/// Open-tray x positions of the sound and help buttons.
	/// </summary>
	private float activeSoundPosX = 3.84f;
	private float activeHelpPosX = 5.29f;

	/// <summary>
	/// Back button start and end y positions.
	/// </summary>
	private float backBtnBeginPosY = -15f;
	private float backBtnEndPosY = -9.5f;
	
	/// <summary>
	/// -6.66 equals moreEndPosX, so the language button is parked under More and slides out to x =
	/// -5.2.
	/// </summary>
	private float langBtnBeginPosX = -6.66f;
	private float activeLangBtnPosX = -5.2f;
	
	/// <summary>
	/// Mirrors AudioListener.volume: beginParemeters sets it true only when the volume is exactly
	/// 1.
	/// </summary>
	private bool soundB = true;
	
	private bool randomB = true;
	
	/// <summary>
	/// Local seat number copied from Multiplayer in setActivePlayerFromMyltiplayer; it picks which
	/// seat becomes the human one.
	/// </summary>
	private int playerID;
	
	/// <summary>
	/// Redrawn every frame in Update; the value current when goToDiceAnimation runs is stored as
	/// "RandomValue".
	/// </summary>
	private int randomSeed_Player;
	
	/// <summary>
	/// Routes the Escape key: while true, Escape acts as the prompt's No.
	/// </summary>
	private bool activeExitPopUpB;
	
	/// <summary>
	/// True only during a scripted tutorial tap, so that playerButtonPressed does not cancel the
	/// tutorial taps still pending.
	/// </summary>
	private bool tutorialClickB;
	
	/// <summary>
	/// True while the settings tray is open. Several methods branch on it to decide which buttons
	/// to re-enable.
	/// </summary>
	private bool settingsB;

	/// <summary>
	/// Called by popups when they close, to hand input back to the menu. The tray buttons are
	/// re-enabled only when the tray is open, and only the sound button that is visible; the seats
	/// and Play stay off while it is open, as the tray left them.
	/// </summary>
	public void addEventFromPopUp(){
		
		addEvents();
		// With the tray open, removeEventFromSettingsBtn takes back what addEvents just turned on.
		// That covers Play, the seat handlers and Back in single-player mode, or Multiplayer's own
		// events in multiplayer mode. More and Settings stay enabled so the tray can still be
		// closed.
		if(settingsB){
			removeEventFromSettingsBtn();
			if(soundB)
				SoundOn_GO.GetComponent<tk2dButton>().enabled = true;
			else
				SoundOff_GO.GetComponent<tk2dButton>().enabled = true;   
			Help_GO.GetComponent<tk2dButton>().enabled = true;
			LangBtn_GO.GetComponent<tk2dButton>().enabled = true;	
				
		}
	}
		
	/// <summary>
	/// Lays out the seats for the given count first, then stores the count.
	/// </summary>
	public void setActivePlayerFromMyltiplayerFromOut(int value){
			
		setActivePlayerFromMyltiplayer(value);
		numberOfPlayers = value;
	}

	/// <summary>
	/// Counts the flags equal to 1. The count is reset to 1 only when player1 is 1; otherwise the
	/// increments build on whatever numberOfPlayers held before. Example: (1, 1, 0, 1) gives 1,
	/// then 2, then 2, then 3, and lays out three players.
	/// </summary>
	public void setActivePlayersFromOut(int player1, int player2, int player3, int player4){
		
		if(player1 == 1)
			numberOfPlayers = 1;			
			
		if(player2 == 1)	
			numberOfPlayers += 1;
			
		if(player3 == 1)	
			numberOfPlayers += 1;
			
		if(player4 == 1)	
			numberOfPlayers += 1;
		
		setActivePlayerFromMyltiplayer(numberOfPlayers);
	}
	
	public void playButtonPressed(){
		
		// The Play button is disabled first, so further taps during the exit animation do nothing.
		Play_GO.GetComponent<tk2dButton>().enabled = false;	
		
		// A real tap always arrives with tutorialClickB false, so any pending tutorial taps are
		// cancelled and the hand is hidden before the menu leaves.
		if(!tutorialClickB){
			CancelInvoke("tutorialClick1");
			CancelInvoke("tutorialClick2");
			CancelInvoke("tutorialClick3");
			CancelInvoke("removeTutoria");
			removeTutoria();
		}
		
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		
		hideScreen();
		
	}

	/// <summary>
	/// Turns off menu input while a popup or the exit prompt is open; addEvents turns it back on.
	/// </summary>
	public void removeEvents(){
				
		// More, Settings and Back are turned off in both modes.
		More_GO.GetComponent<tk2dButton>().enabled = false;
		Settings_GO.GetComponent<tk2dButton>().enabled = false;
		BackBtn_GO.GetComponent<tk2dButton>().enabled = false;

		
		
		if(settingsB){
			if(soundB)
				SoundOn_GO.GetComponent<tk2dButton>().enabled = false;
			else
				SoundOff_GO.GetComponent<tk2dButton>().enabled = false;	
			Help_GO.GetComponent<tk2dButton>().enabled = false;
			LangBtn_GO.GetComponent<tk2dButton>().enabled = false;	
				
		}
		
		// Removing a handler that is not attached does nothing, so this is harmless when the seats
		// are already off.
		if(singlePlayB){
			
			Play_GO.GetComponent<tk2dButton>().enabled = false;
		
			Player_1_Btn.ButtonPressedEvent -= player1Pressed;
			Player_2_Btn.ButtonPressedEvent -= player2Pressed;
			Player_3_Btn.ButtonPressedEvent -= player3Pressed;
			Player_4_Btn.ButtonPressedEvent -= player4Pressed;
			
		}
	}
	
	/// <summary>
	/// Order matters here: input goes off first, fromBegin puts every element back in its start
	/// pose, and then the multiplayer popup opens.
	/// </summary>
	public void exitMultiplayerPressed(){
		
		removeEvents();
		
		fromBegin();
		
		MultiplayerPopUp_GO.GetComponent<MultiplayerPopUp>().AddPopUp();
		
	}
	
	/// <summary>
	/// setTextInScreen reloads playerNames before it rewrites the seat labels, and AllTextFields
	/// then redraws the remaining texts.
	/// </summary>
	public void SetNewLanguage(){
		
		setLogo();
		
		setTextInScreen();
		
		MainMenu_GO.GetComponent<AllTextFields>().setNewText();
				
	}
	
	void Start(){
		
		// Targets 60 frames per second and keeps the screen from sleeping while the menu runs.
		Application.targetFrameRate = 60;
				
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
		// Only the exact string "false" hides More; an unset key reads as an empty string and
		// leaves More visible.
		if(PlayerPrefs.GetString("MoreAps") == "false")
			More_GO.SetActive(false);
		
		
		// "isSecondStart" is set in showScreen on the first single-player showing, so no
		// interstitial appears on the first launch. Later launches show one after 2 seconds.
		if(PlayerPrefs.GetString("isSecondStart") == "true")
			Invoke("ShowInterstitial", 2f);
		
		// fromBegin must run before anything that touches seats or buttons, because it fills the
		// cached component fields.
		fromBegin();
		setLogo();
	}
	
	/// <summary>
	/// Image title for EN and DE, text title for RU and BG; any other language leaves both objects
	/// as they were.
	/// </summary>
	void setLogo(){
		
		
		if(Language.EN || Language.DE){
			LogoTitleImages_GO.SetActive(true);
			LogoTitleTxt_GO.SetActive(false);
		}else if(Language.RU || Language.BG){
			LogoTitleImages_GO.SetActive(false);
			LogoTitleTxt_GO.SetActive(true);
		}
		
	}

	void fromBegin(){
		
		randomB = true;
		// Resets IconsPlayerCPU to its starting state before the seats are rebuilt.
		PlayerScript_GO.GetComponent<IconsPlayerCPU>().SetEyesToBeginParam();
		
		player_User_1_Sprite = Player_User_1_GO.GetComponent<tk2dSprite>();
		player_User_2_Sprite = Player_User_2_GO.GetComponent<tk2dSprite>();
		player_User_3_Sprite = Player_User_3_GO.GetComponent<tk2dSprite>();
		player_User_4_Sprite = Player_User_4_GO.GetComponent<tk2dSprite>();
		
		player_CPU_1_Sprite = Player_CPU_1_GO.GetComponent<tk2dSprite>();
		player_CPU_2_Sprite = Player_CPU_2_GO.GetComponent<tk2dSprite>();
		player_CPU_3_Sprite = Player_CPU_3_GO.GetComponent<tk2dSprite>();
		player_CPU_4_Sprite = Player_CPU_4_GO.GetComponent<tk2dSprite>();
		
		player_EMPTY_1_Sprite = Player_EMPTY_1_GO.GetComponent<tk2dSprite>();
		player_EMPTY_2_Sprite = Player_EMPTY_2_GO.GetComponent<tk2dSprite>();
		player_EMPTY_3_Sprite = Player_EMPTY_3_GO.GetComponent<tk2dSprite>();
		player_EMPTY_4_Sprite = Player_EMPTY_4_GO.GetComponent<tk2dSprite>();
		
		player_1_txt = Player_1_TXT_GO.GetComponent<tk2dTextMesh>(); 
		player_2_txt = Player_2_TXT_GO.GetComponent<tk2dTextMesh>(); 
		player_3_txt = Player_3_TXT_GO.GetComponent<tk2dTextMesh>(); 
		player_4_txt = Player_4_TXT_GO.GetComponent<tk2dTextMesh>(); 
		
		diceAnimation = DiceAnimation_GO.GetComponent<tk2dSpriteAnimator>();
		
		
		Player_1_Btn = Player_1_Btn_GO.GetComponent<tk2dButton>();
		Player_2_Btn = Player_2_Btn_GO.GetComponent<tk2dButton>();
		Player_3_Btn = Player_3_Btn_GO.GetComponent<tk2dButton>();
		Player_4_Btn = Player_4_Btn_GO.GetComponent<tk2dButton>();
		
		Play_GO.SetActive(false);
		
		// beginParemeters colours the cached sprites, so it must follow the GetComponent calls
		// above.
		beginParemeters();
	}
	
	/// <summary>
	/// Entry point after the multiplayer popup closes. It resets the seats for the current mode and
	/// then runs showScreen.
	/// </summary>
	public void StartAfterMultiplayerPopUp(){
		
		MainMenu_Rect_GO.SetActive(true);
		
		// Single-player default: human, computer, empty, empty. The arrays are rebuilt to match
		// the visible overlays.
		if(singlePlayB){
			
			player_1_txt.text = playerNames[0];
			player_2_txt.text = playerNames[1];
			player_3_txt.text = playerNames[2];
			player_4_txt.text = playerNames[2];
			
			Player_User_1_GO.SetActive(true);
			Player_User_2_GO.SetActive(false);
			Player_User_3_GO.SetActive(false);
			Player_User_4_GO.SetActive(false);
			
			Player_CPU_1_GO.SetActive(false);
			Player_CPU_2_GO.SetActive(true);
			Player_CPU_3_GO.SetActive(false);
			Player_CPU_4_GO.SetActive(false);
			
			Player_EMPTY_1_GO.SetActive(false);
			Player_EMPTY_2_GO.SetActive(false);
			Player_EMPTY_3_GO.SetActive(true);
			Player_EMPTY_4_GO.SetActive(true);
			
			Player_Multiplayer_1_GO.SetActive(false);
			Player_Multiplayer_2_GO.SetActive(false);
			Player_Multiplayer_3_GO.SetActive(false);
			Player_Multiplayer_4_GO.SetActive(false);
			
			custom_User = new bool[4] {true, false, false, false};
			custom_CPU = new bool[4] {false, true, false, false};
			custom_EMPTY = new bool[4] {false, false, true, true};
			custom_Multiplayer = new bool[4] {false, false, false, false};
			
		}else if(multiplayerB){
			
			player_1_txt.text = playerNames[2];
			player_2_txt.text = playerNames[2];
			player_3_txt.text = playerNames[2];
			player_4_txt.text = playerNames[2];
			
			Player_User_1_GO.SetActive(false);
			Player_User_2_GO.SetActive(false);
			Player_User_3_GO.SetActive(false);
			Player_User_4_GO.SetActive(false);
			
			Player_CPU_1_GO.SetActive(false);
			Player_CPU_2_GO.SetActive(false);
			Player_CPU_3_GO.SetActive(false);
			Player_CPU_4_GO.SetActive(false);
			
			Player_Multiplayer_1_GO.SetActive(false);
			Player_Multiplayer_2_GO.SetActive(false);
			Player_Multiplayer_3_GO.SetActive(false);
			Player_Multiplayer_4_GO.SetActive(false);
			
			Player_EMPTY_1_GO.SetActive(true);
			Player_EMPTY_2_GO.SetActive(true);
			Player_EMPTY_3_GO.SetActive(true);
			Player_EMPTY_4_GO.SetActive(true);
			
			custom_User = new bool[4] {false, false, false, false};
			custom_CPU = new bool[4] {false, false, false, false};
			custom_EMPTY = new bool[4] {true, true, true, true};
			custom_Multiplayer = new bool[4] {false, false, false, false};
		}
		
		showScreen();
		
	}

	/// <summary>
	/// When the stored count equals 5, a rewarded video is shown and the count goes back to 0. Any
	/// other value shows an interstitial and stores the stored count plus one, so the count goes on
	/// across launches.
	/// </summary>
	void ShowInterstitial(){
		// Starting from an unset key, which reads as 0, five calls show interstitials and raise
		// the count to 5; the sixth call shows the rewarded video.
		if(PlayerPrefs.GetInt("isVideoAdsTurn") == 5){
			Debug.Log("Chartboost.showRewardedVideo");
			videoAdsShowed = 0;
			PlayerPrefs.SetInt("isVideoAdsTurn", videoAdsShowed);
			ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.HomeScreen);	
		}else{
			Debug.Log("Chartboost.showInterstitial");
			videoAdsShowed = PlayerPrefs.GetInt("isVideoAdsTurn") + 1;
			PlayerPrefs.SetInt("isVideoAdsTurn", videoAdsShowed);
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);	
		}
	}
	

	void Update(){
		
		// Escape opens the exit prompt only when neither the help popup nor the language popup
		// reports itself active.
		if(Input.GetKeyDown(KeyCode.Escape) && !activeExitPopUpB && !HelpPopUp_GO.GetComponent<HelpPopUp>().activeSelf && !LanguagePopUp_GO.GetComponent<LanguagePopUp>().activeSelf){
				
			ShowQuitMenu();
				
		}else if(Input.GetKeyDown(KeyCode.Escape) && activeExitPopUpB){
			
			NoButtonPressed();	
		}
		
		// Random.Range with int bounds excludes the maximum, so the seed falls in 1 to 9999.
		randomSeed_Player = Random.Range(1, 10000);
	}
	
	void ShowQuitMenu(){

		// With the tray open, the dark background is a tap target that closes the tray; it is
		// switched off so taps behind the prompt do nothing.
		if(settingsB)	
			BlackBg_GO.GetComponent<tk2dButton>().enabled = false;
			
		activeExitPopUpB = true;
		
		BlackBg_GO.SetActive(true);
		
		
		
		ExitScreen_GO.SetActive(true);
		// The prompt moves to the origin while shown; NoButtonPressed parks it again at x = -30.
		ExitScreen_GO.transform.position = new Vector2(0f, 0f);
		
		ExitPopUpYesBtn_GO.GetComponent<tk2dButton>().enabled = true;
		ExitPopUpNoBtn_GO.GetComponent<tk2dButton>().enabled = true;
		
		// Menu input goes off, and so do the multiplayer popup's buttons if that popup is open.
		removeEvents();
		if(MultiplayerPopUp_GO.GetComponent<MultiplayerPopUp>().activeSelf)
			MultiplayerPopUp_GO.GetComponent<MultiplayerPopUp>().removeEvents();

	}
	
	/// <summary>
	/// Application.Quit has no effect when running in the editor.
	/// </summary>
	void YesButtonPressed(){
		
		Application.Quit();
	}
	
	void NoButtonPressed(){
		
		// Input comes back first, following the tray state, before the prompt is closed.
		addEventFromPopUp();
		
		activeExitPopUpB = false;
		
		ExitPopUpYesBtn_GO.GetComponent<tk2dButton>().enabled = false;
		ExitPopUpNoBtn_GO.GetComponent<tk2dButton>().enabled = false;
		
		ExitScreen_GO.SetActive(false);
		ExitScreen_GO.transform.position = new Vector2(-30f, 0f);
		
		// With the tray open, the dark background stays visible and becomes tappable again;
		// otherwise it is hidden.
		if(!settingsB)
			BlackBg_GO.SetActive(false);
		else
			BlackBg_GO.GetComponent<tk2dButton>().enabled = true;
			
		if(MultiplayerPopUp_GO.GetComponent<MultiplayerPopUp>().activeSelf)
				MultiplayerPopUp_GO.GetComponent<MultiplayerPopUp>().addEvents();
		
	}
	
	/// <summary>
	/// Puts every animated element in the start pose that showScreen tweens from. Sizes of 0 or
	/// 0.001 give the easeOutBack scale tweens their pop-in.
	/// </summary>
	void beginParemeters(){
		
		TipStats_GO.SetActive(false);
		TipStats_GO.transform.position = new Vector2(tipStatsPosX,tipStatsBeginPosY);
		
		TipStatsSinglePlayer_GO.SetActive(false);
		TipStatsSinglePlayer_GO.transform.position = new Vector2(0f,tipStatsBeginPosY);
		
		MultiplayerLogoH_GO.transform.localScale = new Vector2(0.001f, 0.001f);
		
		BgInGame_GO.transform.localScale = new Vector2(0f, 0f);
		BgInGame_GO.SetActive(false);
		
		Player_1_TXT_GO.transform.localScale = new Vector2(0f, 0f);
		Player_2_TXT_GO.transform.localScale = new Vector2(0f, 0f);
		Player_3_TXT_GO.transform.localScale = new Vector2(0f, 0f);
		Player_4_TXT_GO.transform.localScale = new Vector2(0f, 0f);

		Player_1_Holder_GO.transform.localScale = new Vector2(0f, 0f);
		Player_2_Holder_GO.transform.localScale = new Vector2(0f, 0f);
		Player_3_Holder_GO.transform.localScale = new Vector2(0f, 0f);
		Player_4_Holder_GO.transform.localScale = new Vector2(0f, 0f);

		MainMenu_Bg_GO.transform.localScale = new Vector2(0f, 0f);

		Play_GO.transform.localScale = new Vector2(0.001f, 0.001f);
		
		More_GO.transform.position = new Vector2(moreBeginPosX,More_GO.transform.position.y);
		Settings_GO.transform.position = new Vector2(settingsBeginPosX,Settings_GO.transform.position.y);
		
		// The tray buttons are hidden and parked behind the Settings and More buttons, so they
		// appear to slide out from them.
		Help_GO.SetActive(false);
		LangBtn_GO.SetActive(false);
		
		SoundOn_GO.SetActive(false);	
		SoundOff_GO.SetActive(false);	
		
		LangBtn_GO.transform.position = new Vector2(langBtnBeginPosX,LangBtn_GO.transform.position.y);
		Help_GO.transform.position = new Vector2(settingsEndPosX,Help_GO.transform.position.y);
		
			
		SoundOn_GO.transform.position = new Vector2(settingsEndPosX,SoundOn_GO.transform.position.y);
		SoundOff_GO.transform.position = new Vector2(settingsEndPosX,SoundOff_GO.transform.position.y);
				
		// Every overlay of a seat gets the same colour, so switching a seat's kind keeps its
		// colour: seat 1 green, seat 2 magenta, seat 3 light blue, seat 4 red.
		player_User_1_Sprite.color = new Color32(0, 255, 2, 255);
		player_CPU_1_Sprite.color = new Color32(0, 255, 2, 255);
		player_EMPTY_1_Sprite.color = new Color32(0, 255, 2, 255);
		Player_Multiplayer_1_GO.GetComponent<tk2dSprite>().color = new Color32(0, 255, 2, 255);
		Player_MultiplayerIcon_1_GO.GetComponent<tk2dSprite>().color = new Color32(0, 255, 2, 255);
		
		player_User_2_Sprite.color = new Color32(255, 0, 255, 255);
		player_CPU_2_Sprite.color = new Color32(255, 0, 255, 255);
		player_EMPTY_2_Sprite.color = new Color32(255, 0, 255, 255);
		Player_Multiplayer_2_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
		Player_MultiplayerIcon_2_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
		
		
		player_User_3_Sprite.color = new Color32(99, 234, 255, 255);
		player_CPU_3_Sprite.color = new Color32(99, 234, 255, 255);
		player_EMPTY_3_Sprite.color = new Color32(99, 234, 255, 255);
		Player_Multiplayer_3_GO.GetComponent<tk2dSprite>().color = new Color32(99, 234, 255, 255);
		Player_MultiplayerIcon_3_GO.GetComponent<tk2dSprite>().color = new Color32(99, 234, 255, 255);
		
		player_User_4_Sprite.color = new Color32(255, 0, 0, 255);
		player_CPU_4_Sprite.color = new Color32(255, 0, 0, 255);
		player_EMPTY_4_Sprite.color = new Color32(255, 0, 0, 255);
		Player_Multiplayer_4_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 0, 255);
		Player_MultiplayerIcon_4_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 0, 255);
		
		DiceAnimation_GO.SetActive(false);
		Dice_6_GO.SetActive(false);
		
		HandAnimation_GO.SetActive(false);
		
		// Play stays hidden and disabled until showScreen shows it and addEvents enables it.
		Play_GO.SetActive(false);
		Play_GO.GetComponent<tk2dButton>().enabled = false;
		
		BlackBg_GO.GetComponent<tk2dButton>().enabled = false;
		
		BackBtn_GO.SetActive(false);
		BackBtn_GO.GetComponent<tk2dButton>().enabled = false;
		
		BackBtn_GO.transform.position = new Vector2(0f, backBtnBeginPosY);
		
		// Any volume other than exactly 1, for example 0.5, counts as sound off.
		if(AudioListener.volume == 1)
			soundB = true;
		else
			soundB = false;
		
	}
	
	/// <summary>
	/// Timeline: labels and seat holders pop in from 0.6 s to 1.2 s. More, Settings, Back and the
	/// mode-specific Play or tips come in from 1.2 s to 1.8 s. Input is enabled at 1.85 s, just
	/// after the last tween ends.
	/// </summary>
	void showScreen(){
		
		MainMenu_Bg_Holder_GO.transform.localScale = new Vector2(1f, 1f);
		MainMenu_Bg_GO.transform.localScale = new Vector2(1f, 1f);

		iTween.ScaleTo(Player_1_TXT_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		iTween.ScaleTo(Player_2_TXT_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		iTween.ScaleTo(Player_3_TXT_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		iTween.ScaleTo(Player_4_TXT_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		
		iTween.ScaleTo(Player_1_Holder_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		iTween.ScaleTo(Player_2_Holder_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		iTween.ScaleTo(Player_3_Holder_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		iTween.ScaleTo(Player_4_Holder_GO, iTween.Hash("delay", 0.6f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
		
		Invoke("UITransitionAudio_3", 0.7f);
			
		iTween.MoveTo(More_GO, iTween.Hash("delay", 1.2f, "x",moreEndPosX, "time",0.6f,"easetype", "easeOutBack"));
		iTween.MoveTo(Settings_GO, iTween.Hash("delay", 1.2f, "x",settingsEndPosX, "time",0.6f,"easetype", "easeOutBack"));
		
		// The multiplayer logo and the stats tip appear only in multiplayer mode; Play and the
		// single-player tip appear only in single-player mode.
		if(multiplayerB){
			iTween.ScaleTo(MultiplayerLogoH_GO, iTween.Hash("delay", 1.2f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
			
			TipStats_GO.SetActive(true);
			iTween.MoveTo(TipStats_GO, iTween.Hash("delay", 1.2f, "x",tipStatsPosX, "y",tipStatsEndPosY, "time",0.6f,"easetype", "easeOutBack"));

		}
		if(singlePlayB){
			Play_GO.SetActive(true);
						
			iTween.ScaleTo(Play_GO, iTween.Hash("delay", 1.2f, "x",1f, "y",1f, "time",0.6f,"easetype", "easeOutBack"));
			
			TipStatsSinglePlayer_GO.SetActive(true);
			iTween.MoveTo(TipStatsSinglePlayer_GO, iTween.Hash("delay", 1.2f, "x",0f, "y",tipStatsEndPosY, "time",0.6f,"easetype", "easeOutBack"));
		}
		
		BackBtn_GO.SetActive(true);
		iTween.MoveTo(BackBtn_GO, iTween.Hash("delay", 1.2f, "x",0f, "y",backBtnEndPosY, "time",0.6f,"easetype", "easeOutBack"));
		
		Invoke("UITransitionAudio_1", 1.3f);
		
		PlayerScript_GO.GetComponent<IconsPlayerCPU>().startAnimationTimer();
		
		// The tutorial always runs in single-player mode. Its taps land at 2.55 s, 3.25 s and 3.95
		// s after showScreen, and the hand hides at 4.3 s.
		if(singlePlayB){
			Invoke("addTutorial", 1.85f);
			
			// On the first launch, input waits until 2.45 s and the flag is stored, so later
			// launches use 1.85 s and get the Start interstitial.
			if(PlayerPrefs.GetString("isSecondStart") == "true"){
				Invoke("addEvents", 1.85f);
			}else{
				Invoke("addEvents", 2.45f);
				PlayerPrefs.SetString("isSecondStart", "true");
			}
		}else if(multiplayerB){
			Invoke("addEvents", 1.85f);
			Invoke("connectToPhoton", 1.85f);
		}

	}

	void UITransitionAudio_1(){
		
		GetComponent<AudioSource>().PlayOneShot(UITransition_1_SFX);
		
	}
	
	void UITransitionAudio_3(){
		
		GetComponent<AudioSource>().PlayOneShot(UITransition_3_SFX);
		
	}
	

	/// <summary>
	/// Starts the hand animation and schedules three scripted taps on seat 3, then hides the hand
	/// 0.35 s after the last tap.
	/// </summary>
	void addTutorial(){
		
		HandAnimation_GO.SetActive(true);
		HandAnimation_GO.GetComponent<HandAnimation>().activeAnimationB = true;
		HandAnimation_GO.GetComponent<HandAnimation>().setStartF();
		HandAnimation_GO.GetComponent<HandAnimation>().addMainMenuAnimation();
		
		
		Invoke("tutorialClick1", 0.7f);
		Invoke("tutorialClick2", 1.4f);
		Invoke("tutorialClick3", 2.1f);
		Invoke("removeTutoria", 2.45f);
		
	}
	
	/// <summary>
	/// Hides the hand and stops its animation; it is called on schedule or early when a real tap
	/// cancels the tutorial.
	/// </summary>
	void removeTutoria(){
		
		HandAnimation_GO.SetActive(false);
		HandAnimation_GO.GetComponent<HandAnimation>().activeAnimationB = false;
		HandAnimation_GO.GetComponent<HandAnimation>().stopAnimation();
		
	}
	
	/// <summary>
	/// The tutorial taps call the handler directly, so they work even before addEvents has attached
	/// it. From the default empty seat 3 the three taps go empty, human, computer, and back to
	/// empty.
	/// </summary>
	void tutorialClick1(){
		
		tutorialClickB = true;
		
		player3Pressed(Player_3_Btn);
		
		tutorialClickB = false;
		
	}
	void tutorialClick2(){
		
		tutorialClickB = true;
		
		player3Pressed(Player_3_Btn);
		
		tutorialClickB = false;
		
	}
	void tutorialClick3(){
		
		tutorialClickB = true;
		
		player3Pressed(Player_3_Btn);
		
		tutorialClickB = false;
		
	}

   	/// <summary>
   	/// Must stay in step with removeEvents and removeEventFromSettingsBtn. Each handler is taken
   	/// off before it is added, so a second call (the exit prompt's No while the entry's call is
   	/// still pending) does not make a seat tap fire twice.
   	/// </summary>
   	void addEvents(){
		
		if(singlePlayB){
			
			Play_GO.GetComponent<tk2dButton>().enabled = true;
			
			Player_1_Btn.ButtonPressedEvent -= player1Pressed;
			Player_2_Btn.ButtonPressedEvent -= player2Pressed;
			Player_3_Btn.ButtonPressedEvent -= player3Pressed;
			Player_4_Btn.ButtonPressedEvent -= player4Pressed;
			Player_1_Btn.ButtonPressedEvent += player1Pressed;
			Player_2_Btn.ButtonPressedEvent += player2Pressed;
			Player_3_Btn.ButtonPressedEvent += player3Pressed;
			Player_4_Btn.ButtonPressedEvent += player4Pressed;
		}
		
		// These three are enabled in both modes.
		More_GO.GetComponent<tk2dButton>().enabled = true;
		Settings_GO.GetComponent<tk2dButton>().enabled = true;
		
		BackBtn_GO.GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Asks Chartboost to show its more-apps page for the HomeScreen location.
	/// </summary>
	void MoreButtonPressed(){
		
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		
		ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.HomeScreen);
		
	}
	
	void SettingButtonPressed(){
		
		// Any open language or help popup is closed before the tray toggles.
		if(LanguagePopUp_GO.GetComponent<LanguagePopUp>().activeSelf)
			LanguagePopUp_GO.GetComponent<LanguagePopUp>().CloseButtonPressed();	
			
			
		if(HelpPopUp_GO.GetComponent<HelpPopUp>().activeSelf)
			HelpPopUp_GO.GetComponent<HelpPopUp>().ClosePopUp();	
		
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		
		
		if(!settingsB){

			settingsB = true;
			
			// While the tray is open, a tap on the dark background runs BlackBgButtonPressed,
			// which closes the tray again.
			BlackBg_GO.SetActive(true);
			BlackBg_GO.GetComponent<tk2dButton>().enabled = true;

			removeEventFromSettingsBtn();
      
			LangBtn_GO.SetActive(true);
			iTween.MoveTo(LangBtn_GO, iTween.Hash("x", activeLangBtnPosX, "time", 0.3f, "easetype", "easeOutBack"));
        
			Help_GO.SetActive(true);
			iTween.MoveTo(Help_GO, iTween.Hash("x", activeHelpPosX, "time", 0.3f, "easetype", "easeOutBack"));
			
			// The tray buttons become tappable at 0.35 s, after their 0.3 s slide has finished.
			Invoke("addSettingsBtnEvents", 0.35f);
			
			// Only the current sound button slides out; the other one jumps to the same x, so a
			// sound toggle swaps the two in place.
			if(soundB ){
			            SoundOn_GO.SetActive (true); 
			            iTween.MoveTo(SoundOn_GO, iTween.Hash("x", activeSoundPosX, "time", 0.3f, "easetype", "easeOutBack"));
						SoundOff_GO.transform.position = new Vector2(activeSoundPosX, SoundOff_GO.transform.position.y);
					}else{
			        	SoundOff_GO.SetActive (true);
						iTween.MoveTo(SoundOff_GO, iTween.Hash("x", activeSoundPosX, "time", 0.3f, "easetype", "easeOutBack"));	
						SoundOn_GO.transform.position = new Vector2(activeSoundPosX, SoundOn_GO.transform.position.y);
					}
		}else{

			settingsB = false;
			
			BlackBg_GO.SetActive(false);
			BlackBg_GO.GetComponent<tk2dButton>().enabled = false;
			
			addEventFromSettingsBtn();
			
			// The tray buttons are disabled before sliding back, and inActiveButtons hides them at
			// 0.35 s, once the 0.3 s slide is over.
			LangBtn_GO.GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(LangBtn_GO, iTween.Hash("x", langBtnBeginPosX, "time", 0.3f, "easetype", "easeInBack"));
			
			Help_GO.GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo(Help_GO, iTween.Hash("x", settingsEndPosX, "time", 0.3f, "easetype", "easeInBack"));
			
			Invoke("inActiveButtons", 0.35f);
			
			if(soundB){
				iTween.MoveTo(SoundOn_GO, iTween.Hash("x", settingsEndPosX, "time", 0.3f, "easetype", "easeInBack"));
				SoundOn_GO.GetComponent<tk2dButton>().enabled = false;
				SoundOff_GO.transform.position = new Vector2(settingsEndPosX, SoundOff_GO.transform.position.y);					
			}else{
				iTween.MoveTo(SoundOff_GO, iTween.Hash("x", settingsEndPosX, "time", 0.3f, "easetype", "easeInBack"));
				SoundOff_GO.GetComponent<tk2dButton>().enabled = false;
				SoundOn_GO.transform.position = new Vector2(settingsEndPosX, SoundOn_GO.transform.position.y);					
			}
		}
		
	}
	
	/// <summary>
	/// A tap on the dark background toggles the tray exactly as Settings does.
	/// </summary>
	void BlackBgButtonPressed(){
		
		SettingButtonPressed();

	}
	
	/// <summary>
	/// Turns the dark-background tap back on; the language and help buttons turn it off while their
	/// popups are open.
	/// </summary>
	public void activeBackBtnEvents(){
		
		BlackBg_GO.GetComponent<tk2dButton>().enabled = true;

	}
	
	void LanguageButtonPressed(){
		
		GetComponent<AudioSource>().PlayOneShot(UITransition_1_SFX);
		
		// The dark-background tap is turned off so that a tap on the popup does not also close the
		// tray underneath.
		LanguagePopUp_GO.GetComponent<LanguagePopUp>().AddPopUp();
		
		BlackBg_GO.GetComponent<tk2dButton>().enabled = false;

	}
	
	/// <summary>
	/// Resets the menu and reopens the multiplayer popup; in multiplayer mode it also tells
	/// Multiplayer to leave.
	/// </summary>
	public void BackButtonPressed(){

		exitMultiplayerPressed();
		
		if(multiplayerB){
			
			Multiplayer_GO.GetComponent<Multiplayer>().ExitMultiplayerButtonPressed();
		}
	}
	
	/// <summary>
	/// Only the visible sound button is hidden; the other one is already inactive.
	/// </summary>
	void inActiveButtons(){
		
		Help_GO.SetActive(false);
		LangBtn_GO.SetActive(false);
		
		if(soundB)			
			SoundOn_GO.SetActive(false);
		else
			SoundOff_GO.SetActive(false);
	
	}
	
	void addSettingsBtnEvents(){
		
		Help_GO.GetComponent<tk2dButton>().enabled = true;
        LangBtn_GO.GetComponent<tk2dButton>().enabled = true;
		
		if(soundB)
			SoundOn_GO.GetComponent<tk2dButton>().enabled = true;
		else
			SoundOff_GO.GetComponent<tk2dButton>().enabled = true;
	}
	
	/// <summary>
	/// Opens the help popup and turns off the dark-background tap while it is shown.
	/// </summary>
	void HelpButtonPressed(){
		
		GetComponent<AudioSource>().PlayOneShot(UITransition_1_SFX);
		
		HelpPopUp_GO.GetComponent<HelpPopUp>().AddPopUp();
		
		BlackBg_GO.GetComponent<tk2dButton>().enabled = false;
		
	}
	
	/// <summary>
	/// Toggles the listener volume between 0 and 1 and swaps the two sound buttons. The click plays
	/// after the change, so with volume at 0 it is heard only when sound is turned on.
	/// </summary>
	void SoundButtonPressed(){
		
		if(soundB){
			AudioListener.volume = 0f;
			
			soundB = false;
            SoundOn_GO.SetActive (false);
			SoundOn_GO.GetComponent<tk2dButton>().enabled = false;
            SoundOff_GO.SetActive (true);
			SoundOff_GO.GetComponent<tk2dButton>().enabled = true;
		}else{
			AudioListener.volume = 1f;
			
			soundB = true;
            SoundOn_GO.SetActive(true);
			SoundOn_GO.GetComponent<tk2dButton>().enabled = true;
            SoundOff_GO.SetActive(false);
			SoundOff_GO.GetComponent<tk2dButton>().enabled = false;
		}
        GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
	}
	
	/// <summary>
	/// Seat taps are ignored in multiplayer mode. Seats are 0-based from here on, while
	/// IconsPlayerCPU takes seat numbers 1 to 4.
	/// </summary>
	void player1Pressed(tk2dButton source){
		
		if(!multiplayerB)
			playerButtonPressed(0);
	}
	void player2Pressed(tk2dButton source){
		
		if(!multiplayerB)
			playerButtonPressed(1);
	}
	void player3Pressed(tk2dButton source){
		
		if(!multiplayerB)
			playerButtonPressed(2);
	}
	void player4Pressed(tk2dButton source){
		
		if(!multiplayerB)
			playerButtonPressed(3);
	}
	
	/// <summary>
	/// Cycles the tapped seat human to computer to empty and back to human, updating the overlay,
	/// the label, IconsPlayerCPU and the custom_ flags. Example: seat 2 as computer becomes empty,
	/// and its label becomes playerNames[2].
	/// </summary>
	void playerButtonPressed(int value){
		
		
		// A real tap cancels the tutorial, while a scripted tap leaves the remaining taps
		// scheduled.
		if(!tutorialClickB){
			CancelInvoke("tutorialClick1");
			CancelInvoke("tutorialClick2");
			CancelInvoke("tutorialClick3");
			CancelInvoke("removeTutoria");
			removeTutoria();
		}

		
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		
		if(custom_User[value]){
			
			if(value == 0){
				Player_User_1_GO.SetActive(false);
				Player_CPU_1_GO.SetActive(true);
				player_1_txt.text = playerNames[1];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(1, "PLAYER");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "COMPUTER");
			}else if(value == 1){
				Player_User_2_GO.SetActive(false);
				Player_CPU_2_GO.SetActive(true);
				player_2_txt.text = playerNames[1];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(2, "PLAYER");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "COMPUTER");
			}else if(value == 2){
				Player_User_3_GO.SetActive(false);
				Player_CPU_3_GO.SetActive(true);
				player_3_txt.text = playerNames[1];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(3, "PLAYER");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "COMPUTER");
			}else if(value == 3){
				Player_User_4_GO.SetActive(false);
				Player_CPU_4_GO.SetActive(true);
				player_4_txt.text = playerNames[1];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(4, "PLAYER");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(4, "COMPUTER");
			}
			
			custom_User[value] = false;
			custom_CPU[value] = true;
			
		}else if(custom_CPU[value]){
			
			
			
			if(value == 0){
				Player_CPU_1_GO.SetActive(false);
				Player_EMPTY_1_GO.SetActive(true);
				player_1_txt.text = playerNames[2];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(1, "COMPUTER");
			}else if(value == 1){
				Player_CPU_2_GO.SetActive(false);
				Player_EMPTY_2_GO.SetActive(true);
				player_2_txt.text = playerNames[2];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(2, "COMPUTER");
			}else if(value == 2){
				Player_CPU_3_GO.SetActive(false);
				Player_EMPTY_3_GO.SetActive(true);
				player_3_txt.text = playerNames[2];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(3, "COMPUTER");
			}else if(value == 3){
				Player_CPU_4_GO.SetActive(false);
				Player_EMPTY_4_GO.SetActive(true);
				player_4_txt.text = playerNames[2];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().removeActivePlayerEues(4, "COMPUTER");
			}
			
			
			// Only one branch runs per tap, so a seat moves exactly one step along the cycle.
			custom_CPU[value] = false;
			custom_EMPTY[value] = true;
			
		}else if(custom_EMPTY[value]){
			
			if(value == 0){
				Player_EMPTY_1_GO.SetActive(false);
				Player_User_1_GO.SetActive(true);
				player_1_txt.text = playerNames[0];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "PLAYER");
			}else if(value == 1){
				Player_EMPTY_2_GO.SetActive(false);
				Player_User_2_GO.SetActive(true);
				player_2_txt.text = playerNames[0];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "PLAYER");
			}else if(value == 2){
				Player_EMPTY_3_GO.SetActive(false);
				Player_User_3_GO.SetActive(true);
				player_3_txt.text = playerNames[0];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "PLAYER");
			}else if(value == 3){
				Player_EMPTY_4_GO.SetActive(false);
				Player_User_4_GO.SetActive(true);
				player_4_txt.text = playerNames[0];
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(4, "PLAYER");
			}
			
			custom_EMPTY[value] = false;
			custom_User[value] = true;
		}
		
		// Play visibility is re-evaluated after every seat change.
		if(checkPlayButtonActivity()){
			Play_GO.SetActive(true);
		}else{
			Play_GO.SetActive(false);
		}
	
	}   
	
	/// <summary>
	/// Play needs at least one human, plus either a computer or a second human. Human with three
	/// empties hides Play; human and computer shows it; two humans show it; computers alone hide
	/// it.
	/// </summary>
	bool checkPlayButtonActivity(){
		
		var playActive = false;
		
		if(checkUserActivity()){
			if(checkCPUActivity()){
				playActive = true;
			}else if(checkUserNumber() > 1){
				playActive = true;
			}
		}

		return playActive;
	}
	
	/// <summary>
	/// True when any seat is human.
	/// </summary>
	bool checkUserActivity(){
		
		var userActive = false;
		for(var i = 0; i < 4; i++){
			if(custom_User[i])
				userActive = true;
		}
		
		return userActive;
	}
	
	/// <summary>
	/// True when any seat is a computer.
	/// </summary>
	bool checkCPUActivity(){
		var CPUActive = false;
		
		for(var i = 0; i < 4; i++){
			if(custom_CPU[i])
				CPUActive = true;
		}			
		
		return CPUActive;
	}
	
	/// <summary>
	/// Number of human seats, from 0 to 4.
	/// </summary>
	int checkUserNumber(){
		var userNumber = 0;
		
		for(var i = 0; i < 4; i++){
			if(custom_User[i])
				userNumber += 1;
		}
		
		return userNumber;
	}
	
	/// <summary>
	/// Shrinks and slides out everything in 0.6 s, then starts the dice sequence at 0.7 s, just
	/// after the tweens end.
	/// </summary>
	void hideScreen(){
		
		Multiplayer_GO.GetComponent<Multiplayer>().hideSettings();
		
		
		iTween.ScaleTo(Player_1_Holder_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));
		iTween.ScaleTo(Player_2_Holder_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));
		iTween.ScaleTo(Player_3_Holder_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));
		iTween.ScaleTo(Player_4_Holder_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));

		iTween.ScaleTo(Player_1_TXT_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));
		iTween.ScaleTo(Player_2_TXT_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));
		iTween.ScaleTo(Player_3_TXT_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));
		iTween.ScaleTo(Player_4_TXT_GO, iTween.Hash("x", 0f, "y", 0f,"time",0.6f,"easetype", "easeInBack"));

		iTween.MoveTo(Logo_GO, iTween.Hash("y", logoBeginPosY,"time",0.6f,"easetype", "easeInBack"));
		iTween.MoveTo(More_GO, iTween.Hash("x",moreBeginPosX,"time",0.6f,"easetype", "easeInBack"));
		iTween.MoveTo(Settings_GO, iTween.Hash("x",settingsBeginPosX,"time",0.6f,"easetype", "easeInBack"));

		Invoke("goToDiceAnimation", 0.7f);
		
		// Open tray buttons leave together with the rest of the menu.
		if(settingsB){

			iTween.MoveTo(Help_GO, iTween.Hash("x",settingsBeginPosX,"time",0.6f,"easetype", "easeInBack"));
			iTween.MoveTo(LangBtn_GO, iTween.Hash("x",moreBeginPosX,"time",0.6f,"easetype", "easeInBack"));
			
			if(soundB)
				iTween.MoveTo(SoundOn_GO, iTween.Hash("x",settingsBeginPosX,"time",0.6f,"easetype", "easeInBack"));
			else
				iTween.MoveTo(SoundOff_GO, iTween.Hash("x",settingsBeginPosX,"time",0.6f,"easetype", "easeInBack"));	
				
		}
		if(multiplayerB){
			iTween.ScaleTo(MultiplayerLogoH_GO, iTween.Hash("x", 0.001f, "y", 0.001f,"time",0.6f,"easetype", "easeInBack"));
			iTween.MoveTo(TipStats_GO, iTween.Hash("x",tipStatsPosX,"y",tipStatsBeginPosY,"time",0.6f,"easetype", "easeInBack"));
		}else{
			iTween.MoveTo(TipStatsSinglePlayer_GO, iTween.Hash("x", 0f, "y",tipStatsBeginPosY,"time",0.6f,"easetype", "easeInBack"));
		}
		// Back is hidden at once and moved back to its start y for the next showing.
		BackBtn_GO.SetActive(false);
		iTween.MoveTo(BackBtn_GO, iTween.Hash("x", 0f, "y", backBtnBeginPosY,"time",0.6f,"easetype", "easeInBack"));

	}
	
	/// <summary>
	/// Writes each seat's kind under the keys Player_1 to Player_4 as NONE, COMPUTER, PLAYER or
	/// INTERNET. Because the checks run in that order, a later kind would overwrite an earlier one
	/// if both were set.
	/// </summary>
	void goToDiceAnimation(){
		

		for(var i = 0; i < 4; i++){
			
			if(custom_EMPTY[i]){
				if(i == 0)
					PlayerPrefs.SetString("Player_1", "NONE");
				else if(i == 1)
					PlayerPrefs.SetString("Player_2", "NONE");
				else if(i == 2)
					PlayerPrefs.SetString("Player_3", "NONE");
				else if(i == 3)
					PlayerPrefs.SetString("Player_4", "NONE");
			}
			if(custom_CPU[i]){
				if(i == 0)
					PlayerPrefs.SetString("Player_1", "COMPUTER");
				else if(i == 1)
					PlayerPrefs.SetString("Player_2", "COMPUTER");
				else if(i == 2)
					PlayerPrefs.SetString("Player_3", "COMPUTER");
				else if(i == 3)
					PlayerPrefs.SetString("Player_4", "COMPUTER");
			}
			if(custom_User[i]){
				if(i == 0)
					PlayerPrefs.SetString("Player_1", "PLAYER");
				else if(i == 1)
					PlayerPrefs.SetString("Player_2", "PLAYER");
				else if(i == 2)
					PlayerPrefs.SetString("Player_3", "PLAYER");
				else if(i == 3)
					PlayerPrefs.SetString("Player_4", "PLAYER");
			}
			if(custom_Multiplayer[i]){
				if(i == 0)
					PlayerPrefs.SetString("Player_1", "INTERNET");
				else if(i == 1)
					PlayerPrefs.SetString("Player_2", "INTERNET");
				else if(i == 2)
					PlayerPrefs.SetString("Player_3", "INTERNET");
				else if(i == 3)
					PlayerPrefs.SetString("Player_4", "INTERNET");
			}
		}
		
		// The seed is stored only in single-player mode; multiplayer leaves any earlier
		// "RandomValue" unchanged.
		if(singlePlayB)
			PlayerPrefs.SetInt("RandomValue", randomSeed_Player);
		
		DiceAnimation_GO.SetActive(true);
		
		// When the clip finishes, goToGameScene1 swaps it for the static dice face.
		diceAnimation.Play("DiceAnimation");
		diceAnimation.AnimationCompleted = goToGameScene1;
		
		BgInGame_GO.SetActive(true);
		// The menu background shrinks over 0.5 s, then the in-game background grows over the next
		// 0.5 s.
		iTween.ScaleTo(MainMenu_Bg_GO, iTween.Hash("x",0.001f, "y",0.001f, "time",0.5f,"easetype", "easeInBack"));
		iTween.ScaleTo(BgInGame_GO, iTween.Hash("delay", 0.5f, "x",1f, "y",1f, "time",0.5f,"easetype", "easeOutBack"));
		
		GetComponent<AudioSource>().PlayOneShot(RollDiceSFX);
		
		if(multiplayerB){
			PlayerPrefs.SetString("LudoMultiplayer", "true");
		}else{
			PlayerPrefs.SetString("LudoMultiplayer", "false");
		}
		
		
		// The scene load starts at 1.05 s, after every PlayerPrefs key above has been set.
		Invoke("GoToGame", 1.05f);
		
	}
	
	void goToGameScene1(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip){
		
		DiceAnimation_GO.SetActive(false);
		Dice_6_GO.SetActive(true);
	}
	
	/// <summary>
	/// Loads the scene named "Game" asynchronously; that scene must be in the build settings.
	/// </summary>
	void GoToGame(){
		Application.LoadLevelAsync("Game");
    }
    

	/// <summary>
	/// Lays out the seats for a multiplayer count value and the local playerID. The human seat is
	/// seat 1, 2 or 3, or seat 4 when value is 4 and playerID is 4; the other filled seats are
	/// internet and the rest are empty. Example: value 3 with playerID 2 gives seats 1 and 2
	/// internet, seat 3 human, seat 4 empty.
	/// </summary>
	void setActivePlayerFromMyltiplayer(int value){
		
		
		playerID = Multiplayer_GO.GetComponent<Multiplayer>().playerID;
		
		// All flags are cleared and the computer overlays hidden, because multiplayer seats are
		// never computers. For a value outside 1 to 4, the arrays stay all false.
		custom_User = new bool[4] {false, false, false, false};
		custom_CPU = new bool[4] {false, false, false, false};
		custom_EMPTY = new bool[4] {false, false, false, false};
		custom_Multiplayer = new bool[4] {false, false, false, false};
		
		Player_CPU_1_GO.SetActive(false);
		Player_CPU_2_GO.SetActive(false);
		Player_CPU_3_GO.SetActive(false);
		Player_CPU_4_GO.SetActive(false);
		
		if(value == 1){
			
			
			Player_User_1_GO.SetActive(true);
			Player_User_2_GO.SetActive(false);
			Player_User_3_GO.SetActive(false);
			Player_User_4_GO.SetActive(false);
			PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "PLAYER");
			
			Player_Multiplayer_1_GO.SetActive(false);
			Player_Multiplayer_2_GO.SetActive(false);
			Player_Multiplayer_3_GO.SetActive(false);
			Player_Multiplayer_4_GO.SetActive(false);
			
			Player_EMPTY_1_GO.SetActive(false);
			Player_EMPTY_2_GO.SetActive(true);
			Player_EMPTY_3_GO.SetActive(true);
			Player_EMPTY_4_GO.SetActive(true);
			
			player_1_txt.text = playerNames[0];
			player_2_txt.text = playerNames[2];
			player_3_txt.text = playerNames[2];
			player_4_txt.text = playerNames[2];
			
			custom_User[0] = true;
			custom_EMPTY[1] = true;
			custom_EMPTY[2] = true;
			custom_EMPTY[3] = true;
			
		}else if(value == 2){
			// Two players use seats 1 and 3. The local player takes seat 3 when playerID is 2, and
			// seat 1 for any other ID.
			if(playerID == 2){
				Player_User_1_GO.SetActive(false);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(true);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(true);
				Player_Multiplayer_2_GO.SetActive(false);
				Player_Multiplayer_3_GO.SetActive(false);
				Player_Multiplayer_4_GO.SetActive(false);
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "INTERNET");
				
				player_1_txt.text = playerNames[3];
				player_2_txt.text = playerNames[2];
				player_3_txt.text = playerNames[0];
				player_4_txt.text = playerNames[2];
				
				custom_Multiplayer[0] = true;
				custom_User[2] = true;
				
			}else{
				Player_User_1_GO.SetActive(true);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(false);
				Player_User_4_GO.SetActive(false);
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(false);
				Player_Multiplayer_2_GO.SetActive(false);
				Player_Multiplayer_3_GO.SetActive(true);
				Player_Multiplayer_4_GO.SetActive(false);
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "INTERNET");
				
				player_1_txt.text = playerNames[0];
				player_2_txt.text = playerNames[2];
				player_3_txt.text = playerNames[3];
				player_4_txt.text = playerNames[2];
				
				custom_User[0] = true;
				custom_Multiplayer[2] = true;
				
			}
			
			Player_EMPTY_1_GO.SetActive(false);
			Player_EMPTY_2_GO.SetActive(true);
			Player_EMPTY_3_GO.SetActive(false);
			Player_EMPTY_4_GO.SetActive(true);
			
			custom_EMPTY[1] = true;
			custom_EMPTY[3] = true;
			
		}else if(value == 3){  
			// Three players fill seats 1 to 3 and leave seat 4 empty; only playerID 1, 2 or 3 sets
			// a human seat.
			if(playerID == 3){
				Player_User_1_GO.SetActive(false);
				Player_User_2_GO.SetActive(true);
				Player_User_3_GO.SetActive(false);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(true);
				Player_Multiplayer_2_GO.SetActive(false);
				Player_Multiplayer_3_GO.SetActive(true);
				Player_Multiplayer_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "INTERNET");
				
				player_1_txt.text = playerNames[3];
				player_2_txt.text = playerNames[0];
				player_3_txt.text = playerNames[3];
				player_4_txt.text = playerNames[2];
				
				custom_Multiplayer[0] = true;
				custom_User[1] = true;
				custom_Multiplayer[2] = true;
				
			}else if(playerID == 2){
				Player_User_1_GO.SetActive(false);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(true);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(true);
				Player_Multiplayer_2_GO.SetActive(true);
				Player_Multiplayer_3_GO.SetActive(false);
				Player_Multiplayer_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "INTERNET");
				
				player_1_txt.text = playerNames[3];
				player_2_txt.text = playerNames[3];
				player_3_txt.text = playerNames[0];
				player_4_txt.text = playerNames[2];
				
				
				custom_Multiplayer[0] = true;
				custom_Multiplayer[1] = true;
				custom_User[2] = true;
				
			}else if(playerID == 1){
				Player_User_1_GO.SetActive(true);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(false);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(false);
				Player_Multiplayer_2_GO.SetActive(true);
				Player_Multiplayer_3_GO.SetActive(true);
				Player_Multiplayer_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "INTERNET");
				
				
				player_1_txt.text = playerNames[0];
				player_2_txt.text = playerNames[3];
				player_3_txt.text = playerNames[3];
				player_4_txt.text = playerNames[2];
				
				custom_User[0] = true;
				custom_Multiplayer[1] = true;
				custom_Multiplayer[2] = true;
				
			}
			
			Player_EMPTY_1_GO.SetActive(false);
			Player_EMPTY_2_GO.SetActive(false);
			Player_EMPTY_3_GO.SetActive(false);
			Player_EMPTY_4_GO.SetActive(true);
			
			custom_EMPTY[3] = true;
			
		}else if(value == 4){
			// Four players fill every seat, and the local seat follows playerID 4, 3, 2 or 1 as
			// below.
			if(playerID == 4){
				Player_User_1_GO.SetActive(false);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(false);
				Player_User_4_GO.SetActive(true);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(4, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(true);
				Player_Multiplayer_2_GO.SetActive(true);
				Player_Multiplayer_3_GO.SetActive(true);
				Player_Multiplayer_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "INTERNET");
				
				
				player_1_txt.text = playerNames[3];
				player_2_txt.text = playerNames[3];
				player_3_txt.text = playerNames[3];
				player_4_txt.text = playerNames[0];
				
				custom_Multiplayer[0] = true;
				custom_Multiplayer[1] = true;
				custom_Multiplayer[2] = true;
				custom_User[3] = true;
				
			}else if(playerID == 3){
				Player_User_1_GO.SetActive(false);
				Player_User_2_GO.SetActive(true);
				Player_User_3_GO.SetActive(false);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(true);
				Player_Multiplayer_2_GO.SetActive(false);
				Player_Multiplayer_3_GO.SetActive(true);
				Player_Multiplayer_4_GO.SetActive(true);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(4, "INTERNET");
				
				player_1_txt.text = playerNames[3];
				player_2_txt.text = playerNames[0];
				player_3_txt.text = playerNames[3];
				player_4_txt.text = playerNames[3];
				
				custom_Multiplayer[0] = true;
				custom_User[1] = true;
				custom_Multiplayer[2] = true;
				custom_Multiplayer[3] = true;
				
			}else if(playerID == 2){
				Player_User_1_GO.SetActive(false);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(true);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(true);
				Player_Multiplayer_2_GO.SetActive(true);
				Player_Multiplayer_3_GO.SetActive(false);
				Player_Multiplayer_4_GO.SetActive(true);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(4, "INTERNET");
				
				player_1_txt.text = playerNames[3];
				player_2_txt.text = playerNames[3];
				player_3_txt.text = playerNames[0];
				player_4_txt.text = playerNames[3];
				
				custom_Multiplayer[0] = true;
				custom_Multiplayer[1] = true;
				custom_User[2] = true;
				custom_Multiplayer[3] = true;
				
			}else if(playerID == 1){
				Player_User_1_GO.SetActive(true);
				Player_User_2_GO.SetActive(false);
				Player_User_3_GO.SetActive(false);
				Player_User_4_GO.SetActive(false);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(1, "PLAYER");
				
				Player_Multiplayer_1_GO.SetActive(false);
				Player_Multiplayer_2_GO.SetActive(true);
				Player_Multiplayer_3_GO.SetActive(true);
				Player_Multiplayer_4_GO.SetActive(true);
				
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(2, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(3, "INTERNET");
				PlayerScript_GO.GetComponent<IconsPlayerCPU>().setActivePlayer(4, "INTERNET");
				
				
				player_1_txt.text = playerNames[0];
				player_2_txt.text = playerNames[3];
				player_3_txt.text = playerNames[3];
				player_4_txt.text = playerNames[3];
				
				custom_User[0] = true;
				custom_Multiplayer[1] = true;
				custom_Multiplayer[2] = true;
				custom_Multiplayer[3] = true;
				
			}
			
			Player_EMPTY_1_GO.SetActive(false);
			Player_EMPTY_2_GO.SetActive(false);
			Player_EMPTY_3_GO.SetActive(false);
			Player_EMPTY_4_GO.SetActive(false);
			
		}
		
	}
	
	/// <summary>
	/// Called by Invoke from showScreen in multiplayer mode.
	/// </summary>
	void connectToPhoton(){
		
		Multiplayer_GO.GetComponent<Multiplayer>().connectToAMultiplayer();
		
	}
	
	/// <summary>
	/// Counterpart of addEventFromSettingsBtn: turns off seats, Play and Back in single-player
	/// mode, or Multiplayer's events in multiplayer mode, while the tray is open.
	/// </summary>
	void removeEventFromSettingsBtn(){
		
		if(singlePlayB){
			
			Play_GO.GetComponent<tk2dButton>().enabled = false;
		
			Player_1_Btn.ButtonPressedEvent -= player1Pressed;
			Player_2_Btn.ButtonPressedEvent -= player2Pressed;
			Player_3_Btn.ButtonPressedEvent -= player3Pressed;
			Player_4_Btn.ButtonPressedEvent -= player4Pressed;
			BackBtn_GO.GetComponent<tk2dButton>().enabled = false;
			
		}
		if(multiplayerB){
			
			Multiplayer_GO.GetComponent<Multiplayer>().removeEvent();
			
		}
		
	}
	
	/// <summary>
	/// Attaches the handlers with += alone, so it must follow a matching removeEventFromSettingsBtn
	/// for a seat tap to fire only once.
	/// </summary>
	void addEventFromSettingsBtn(){
		
		if(singlePlayB){
			Play_GO.GetComponent<tk2dButton>().enabled = true;
			Player_1_Btn.ButtonPressedEvent += player1Pressed;
			Player_2_Btn.ButtonPressedEvent += player2Pressed;
			Player_3_Btn.ButtonPressedEvent += player3Pressed;
			Player_4_Btn.ButtonPressedEvent += player4Pressed;
			BackBtn_GO.GetComponent<tk2dButton>().enabled = true;
		}
		if(multiplayerB){
			Multiplayer_GO.GetComponent<Multiplayer>().addEvents();
			
		}
		
	}
	
	/// <summary>
	/// Reloads the four names for the current language, then rewrites every seat label from that
	/// seat's kind in the custom_ arrays.
	/// </summary>
	void setTextInScreen(){
		
		
		playerNames[0] = Language.GetDataS("mmPlayer");
		playerNames[1] = Language.GetDataS("mmRobot");
		playerNames[2] = Language.GetDataS("mmEmpty");
		playerNames[3] = Language.GetDataS("mmInternet");
		
		
		for(var i = 0; i < 4; i++){
			
			if(custom_EMPTY[i]){
				if(i == 0)
					player_1_txt.text = playerNames[2];
				else if(i == 1)
					player_2_txt.text = playerNames[2];
				else if(i == 2)
					player_3_txt.text = playerNames[2];
				else if(i == 3)
					player_4_txt.text = playerNames[2];
			}
			if(custom_CPU[i]){
				if(i == 0)
					player_1_txt.text = playerNames[1];
				else if(i == 1)
					player_2_txt.text = playerNames[1];
				else if(i == 2)
					player_3_txt.text = playerNames[1];
				else if(i == 3)
					player_4_txt.text = playerNames[1];
			}
			if(custom_User[i]){
				if(i == 0)
					player_1_txt.text = playerNames[0];
				else if(i == 1)
					player_2_txt.text = playerNames[0];
				else if(i == 2)
					player_3_txt.text = playerNames[0];
				else if(i == 3)
					player_4_txt.text = playerNames[0];
			}
			if(custom_Multiplayer[i]){
				if(i == 0)
					player_1_txt.text = playerNames[3];
				else if(i == 1)
					player_2_txt.text = playerNames[3];
				else if(i == 2)
					player_3_txt.text = playerNames[3];
				else if(i == 3)
					player_4_txt.text = playerNames[3];
			}
		
		}
		
		// In multiplayer mode, Multiplayer also refreshes its own text fields.
		if(multiplayerB){
		
			Multiplayer_GO.GetComponent<Multiplayer>().SetTextInMultiplayerTextFields();
		
		}
		
	}
	
}
