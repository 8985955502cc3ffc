/*
 * Shows a help panel and hides it again. AddPopUp activates the holder at the origin and enables
 * its button after half a second. Escape while the panel is shown, or ClosePopUp, hides the
 * holder, parks it at x -18, disables the button and calls the MainMenu component's
 * activeBackBtnEvents.
 */
using UnityEngine;

public class HelpPopUp : MonoBehaviour {
	
	public GameObject MainMenu_GO;
	
	public GameObject HelpHolder_GO;
	public GameObject YesBtn_GO;
	public GameObject TextData_GO;
	
	public bool activeSelf;
	
	public AudioClip WindowOpenSFX;
	public AudioClip ButtonClickSFX;
	
	string dataText1;
	string dataText;
	
	public void AddPopUp(){
		
		enterAnimation();
		
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (activeSelf && Input.GetKeyDown(KeyCode.Escape)) {
			YesButtonPressed();
		}
	}
	
	void beginParameters(){
		activeSelf = true;
		HelpHolder_GO.SetActive(true);
		HelpHolder_GO.transform.position = new Vector2(0.0f, 0.0f);
	}
	
	void enterAnimation() {
		beginParameters();
		
		Invoke("onAnimationComplete", 0.5f);
	}

	void onAnimationComplete(){
		Debug.Log("onAnimationComplete: ");
		YesBtn_GO.GetComponent<tk2dButton>().enabled = true;		
	}
	
	void YesButtonPressed(){
		Debug.Log("YesButtonPressed: ");
		
		// Cancelling first stops a close made within 0.5 s from enabling the button of an already
		// hidden panel.
		CancelInvoke("onAnimationComplete");
		activeSelf = false;
		HelpHolder_GO.SetActive(false);
		HelpHolder_GO.transform.position = new Vector2(-18.0f, 0.0f);
		YesBtn_GO.GetComponent<tk2dButton>().enabled = false;
		
		MainMenu_GO.GetComponent<MainMenu>().activeBackBtnEvents();
	}
	
	public void ClosePopUp () {
		YesButtonPressed();
	}
}
