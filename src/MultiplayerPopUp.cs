/*
 * Shows a pop-up for choosing single play or multiplayer. Start and AddPopUp both reset every
 * element with beginParameters and then run the iTween entry sequence, which enables the two
 * tk2dButton components only once it is nearly done. A press writes the choice into the MainMenu
 * component's multiplayerB and singlePlayB flags, disables the buttons and plays the exit
 * animation. That animation then hides the pop-up and calls MainMenu.StartAfterMultiplayerPopUp.
 * The MainMenu flags are the state shared between the two scripts.
 */
using UnityEngine;

public class MultiplayerPopUp : MonoBehaviour {
	
	public GameObject MainMenuScript_GO;
	public GameObject MultiplayerPopUp_GO;
	public GameObject MultiplayerBtn_GO;
	public GameObject MultiplayerBtnBg_GO;
	public GameObject MultiplayerBtnPlayers_GO;
	public GameObject SinglePlayBtn_GO;
	public GameObject SinglePlayBtnBg_GO;
	public GameObject SinglePlayPlayers_GO;
	
	public GameObject BG_1_GO;
	public GameObject BG_2_GO;
	public GameObject BG_3_GO;
	public GameObject Logo_GO;
	
	public AudioClip UITransition_1_SFX;
	public AudioClip UITransition_2_SFX;
	public AudioClip UITransition_3_SFX;
	
	/// <summary>
	/// Set true in beginParameters and false in enterMainMenu, so it is true from opening until the
	/// exit animation finishes.
	/// </summary>
	public bool activeSelf;
	public int numberOfPlayers;
	
	
	int valueUITransition;
	/// <summary>
	/// Starting x positions of the two button groups; leaveAnimation tweens the groups back to
	/// these same values.
	/// </summary>
	float multiplayerFirstPosX = 20f;
	float singleplayerFirstPosX = -20f;
	float logoBeginPosY = 17f;
	float logoEndPosY = 9.3f;
	
	
	public void AddPopUp (){
		beginParameters ();
		enterAnimation();
		}
	
	void Start () {
		
		beginParameters();
		enterAnimation();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Must run before enterAnimation, because the tweens start from the positions and scales set
	/// here. The logo scale is restored to 1 because a previous multiplayer exit shrinks it to 0.
	/// </summary>
	void beginParameters(){
		activeSelf = true;
		BG_2_GO.SetActive(true);
		BG_3_GO.SetActive(true);
		MultiplayerPopUp_GO.SetActive(true);
		MultiplayerPopUp_GO.transform.position = new Vector2(0f, 0f);
		// Backgrounds start at .001 scale so enterAnimation can grow them to 1.
		BG_1_GO.transform.localScale = new Vector2(.001f, .001f);
		BG_2_GO.transform.localScale = new Vector2(.001f, .001f);
		BG_3_GO.transform.localScale = new Vector2(.001f, .001f);
		
		MultiplayerBtnBg_GO.transform.position = new Vector2(multiplayerFirstPosX, 0f);
		MultiplayerBtnPlayers_GO.transform.position = new Vector2(multiplayerFirstPosX, -2.92f);
		SinglePlayBtnBg_GO.transform.position = new Vector2(singleplayerFirstPosX, 0f);
		SinglePlayPlayers_GO.transform.position = new Vector2(singleplayerFirstPosX, 1.22f);
		
		Logo_GO.SetActive(true);
		Logo_GO.transform.localScale = new Vector2(1f, 1f);
		Logo_GO.transform.position = new Vector2(Logo_GO.transform.position.x, logoBeginPosY);
	
	}
	
	/// <summary>
	/// Timeline: the logo drops over 0–0.6s. Backgrounds and player icons animate over 0.6–1.2s,
	/// and the button backgrounds slide in over 1.0–1.6s. Sounds play at 0, 0.7 and 1.1s.
	/// </summary>
	void enterAnimation(){
	
		iTween.MoveTo(Logo_GO, iTween.Hash("y", logoEndPosY, "time", .6f, "easetype", "easeOutBack"));
		
		UITransitionAudio_1();
		
		iTween.ScaleTo(BG_1_GO, iTween.Hash("delay", .6f, "x", 1f, "y", 1f, "time", .6f, "easetype", "easeOutBack"));
		iTween.ScaleTo(BG_2_GO, iTween.Hash("delay", .6f, "x", 1f, "y", 1f, "time", .6f, "easetype", "easeOutBack"));
		iTween.ScaleTo(BG_3_GO, iTween.Hash("delay", .6f, "x", 1f, "y", 1f, "time", .6f, "easetype", "easeOutBack"));
		
		iTween.MoveTo(SinglePlayPlayers_GO, iTween.Hash("delay", .6f, "x", -4.5f, "y", 1.22f, "time", .6f, "easetype", "easeOutBack"));
		iTween.MoveTo(MultiplayerBtnPlayers_GO, iTween.Hash("delay", .6f, "x", 4.22, "y", -2.82f, "time", .6f, "easetype", "easeOutBack"));
		
		Invoke("UITransitionAudio_2", .7f);
		
		
		iTween.MoveTo(SinglePlayBtnBg_GO, iTween.Hash("delay", 1f, "x", 0, "time", .6f, "easetype", "easeOutBack"));
		iTween.MoveTo(MultiplayerBtnBg_GO, iTween.Hash("delay", 1f, "x", 0, "time", .6f, "easetype", "easeOutBack"));
		Invoke("UITransitionAudio_3", 1.1f);
		
		// Buttons stay disabled until 1.2s, so presses during the entry are ignored.
		Invoke("addEvents", 1.2f);
		
	}
	
	void leaveAnimation(){
		
		// The logo shrinks away only when multiplayer was chosen; after single play it stays in
		// place.
		if (MainMenuScript_GO.GetComponent<MainMenu>().multiplayerB){
			iTween.ScaleTo(Logo_GO, iTween.Hash("x", 0f, "y", 0f, "time", .6f, "easetype", "easeInBack"));
		}
		
		iTween.MoveTo(SinglePlayBtnBg_GO, iTween.Hash("x", singleplayerFirstPosX, "time", .6f, "easetype", "easeInBack"));
		iTween.MoveTo(SinglePlayPlayers_GO, iTween.Hash("x", singleplayerFirstPosX, "time", .6f, "easetype", "easeInBack"));
		iTween.MoveTo(MultiplayerBtnBg_GO, iTween.Hash("x", multiplayerFirstPosX, "time", .6f, "easetype", "easeInBack"));
		iTween.MoveTo(MultiplayerBtnPlayers_GO, iTween.Hash("x", multiplayerFirstPosX, "time", .6f, "easetype", "easeInBack"));

		Invoke("UITransitionAudio_1", .3f);
		// 0.65s is just after the 0.6s exit tweens end.
		Invoke("enterMainMenu", .65f);
		
	}
	
	public void addEvents (){
		MultiplayerBtn_GO.GetComponent<tk2dButton>().enabled = true;
		SinglePlayBtn_GO.GetComponent<tk2dButton>().enabled = true;
	}
	
	public void removeEvents (){
		MultiplayerBtn_GO.GetComponent<tk2dButton>().enabled = false;
		SinglePlayBtn_GO.GetComponent<tk2dButton>().enabled = false;
	}
	
	void UITransitionAudio_1 (){
		GetComponent<AudioSource>().PlayOneShot(UITransition_1_SFX);
	}
	
	void UITransitionAudio_2 (){
		GetComponent<AudioSource>().PlayOneShot(UITransition_2_SFX);
	}
	
	void UITransitionAudio_3 (){
		GetComponent<AudioSource>().PlayOneShot(UITransition_3_SFX);
	}
	
	/// <summary>
	/// The flags are written before leaveAnimation because that method reads multiplayerB.
	/// </summary>
	void SinglePlayButtonPressed() {
		
		MainMenuScript_GO.GetComponent<MainMenu>().multiplayerB = false;
		MainMenuScript_GO.GetComponent<MainMenu>().singlePlayB = true;
		
		// Disabling the buttons first stops a second press during the exit animation.
		removeEvents ();
		
		leaveAnimation ();
		
		}
	
	void MultiplayerButtonPressed() {
		
		MainMenuScript_GO.GetComponent<MainMenu>().multiplayerB = true;
		MainMenuScript_GO.GetComponent<MainMenu>().singlePlayB = false;
		
		removeEvents ();
		
		leaveAnimation ();
		
		}
	
	/// <summary>
	/// Resets the pop-up to hidden, parked at x=25, and hands control back to MainMenu.
	/// </summary>
	void enterMainMenu(){
		activeSelf = false;
		BG_2_GO.SetActive(false);
		BG_3_GO.SetActive(false);
		MultiplayerPopUp_GO.SetActive(false);
		MultiplayerPopUp_GO.transform.position = new Vector2(25f, 0f);
		
		MainMenuScript_GO.GetComponent<MainMenu>().StartAfterMultiplayerPopUp ();
		
	}
	
}
