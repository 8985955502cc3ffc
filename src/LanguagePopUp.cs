/*
 * Shows and hides a language picker over the main menu. AddPopUp activates the holder at the
 * origin, marks the popup active and enables its five buttons half a second later. Each language
 * handler sets exactly one Language flag, asks MainMenu to apply it, then closes the popup.
 * Closing hides the holder, moves it to x = -20, disables every button and calls MainMenu's
 * activeBackBtnEvents. While the popup is marked active, Escape also closes it.
 */
using UnityEngine;

public class LanguagePopUp : MonoBehaviour {
	
	//---------------------------------OBJECTS----------------------------------------

	public GameObject  MainMenu_GO;
	public GameObject  PopUpHolder_GO;

	public GameObject  ButtonRU_GO;
	public GameObject ButtonDE_GO;
	public GameObject ButtonBG_GO;
	public GameObject ButtonEN_GO;
	
	public GameObject  CloseBtn_GO;
	
	/// <summary>
	/// Set true on open and false on close, so Update only lets Escape close the popup while it is
	/// showing.
	/// </summary>
	public bool activeSelf = false;
	void Update() {
		if (activeSelf == true && Input.GetKeyDown(KeyCode.Escape))
		{
			CloseButtonPressed();
		}
	}
	
	//---------------------------------START----------------------------------------
	
	void Start() {
	}

	
	//---------------------------------BEGIN PARAMETERS ----------------------------------------
	void beginParameters() {
		
		activeSelf = true;
		
		PopUpHolder_GO.SetActive(true);
		PopUpHolder_GO.transform.position = new Vector2(0.0f, 0.0f);
	}
	//---------------------------------IN / OUT ANIMATION- ----------------------------------------
	
	void enterAnimation() {
		beginParameters();
		
		// The buttons are enabled only after 0.5 seconds. CloseButtonPressed cancels this pending
		// call.
		Invoke("onAnimationComplete", 0.5f);
	}
	
	void onAnimationComplete() {
		
		CloseBtn_GO.GetComponent<tk2dButton>().enabled = true;
	
		ButtonRU_GO.GetComponent<tk2dButton>().enabled = true;
		ButtonDE_GO.GetComponent<tk2dButton>().enabled = true;
		ButtonBG_GO.GetComponent<tk2dButton>().enabled = true;
		ButtonEN_GO.GetComponent<tk2dButton>().enabled = true;
	}
	

	public void AddPopUp() {
		enterAnimation();
	}
	
	//---------------------------------BUTTONS ----------------------------------------
	void RUButtonPressed() {
		
		// All four flags are written, so Russian is the only one left true before MainMenu applies
		// the language.
		Language.BG = false;
		Language.EN = false;
		Language.DE = false;
		Language.RU = true;
		setNewLanguage();
		CloseButtonPressed();
	}
	
	void DEButtonPressed() {
		
		Language.BG = false;
		Language.EN = false;
		Language.DE = true;
		Language.RU = false;
		
		setNewLanguage();
		CloseButtonPressed();
	}
	
	void BGButtonPressed() {
		
		Language.BG = true;
		Language.EN = false;
		Language.DE = false;
		Language.RU = false;
		
		setNewLanguage();
		CloseButtonPressed();
	}

	void ENButtonPressed() {
		
		Language.BG = false;
		Language.EN = true;
		Language.DE = false;
		Language.RU = false;
		
		setNewLanguage();
		CloseButtonPressed();
	}


	//---------------------------------CLOSE----------------------------------------
	
	public void CloseButtonPressed() {
		
		// A close within the opening half second drops its pending onAnimationComplete, which
		// would enable the buttons again.
		CancelInvoke("onAnimationComplete");
		activeSelf = false;
		PopUpHolder_GO.SetActive(false);
		// Parks the hidden holder at x = -20. beginParameters moves it back to (0, 0) on the next
		// open.
		PopUpHolder_GO.transform.position = new Vector2(-20.0f, 0.0f);
		CloseBtn_GO.GetComponent<tk2dButton>().enabled = false;
		
		ButtonRU_GO.GetComponent <tk2dButton>().enabled = false;
		ButtonDE_GO.GetComponent <tk2dButton>().enabled = false;
		ButtonBG_GO.GetComponent <tk2dButton>().enabled = false;
		ButtonEN_GO.GetComponent <tk2dButton>().enabled = false;

		// Runs last, after the popup's own buttons have been disabled.
		MainMenu_GO.GetComponent<MainMenu>().activeBackBtnEvents();
	}
	
	//---------------------------------EXTERNAL DEPENDENCIES------------------------------------------
	
	void setNewLanguage() {
		MainMenu_GO.GetComponent<MainMenu>().SetNewLanguage();
	}
}
