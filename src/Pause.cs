/*
 * Runs an in-game pause overlay. ShowScreen activates the overlay, matches the sound toggle to the
 * current AudioListener.volume and enables its tk2dButton components. hideScreen reverses that,
 * parks the overlay to the side and hands input back to the Game component. The eventB flag, set
 * by addEvents and cleared by removeEvents, lets Escape act as the resume button only while the
 * overlay is up. Leaving for the main menu first hides a banner through a FirstScene object if one
 * exists and ends any Photon multiplayer session.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	
	public GameObject GameScript_GO;
	
	public GameObject PauseScreen_GO;
	public GameObject MainMenuBtn_GO; 
	public GameObject SoundOnBtn_GO; 
	public GameObject SoundOffBtn_GO; 
	public GameObject PlayBtn_GO; 
	public GameObject PauseScreenBg_GO; 
	public AudioClip ButtonClickSFX;
	public AudioClip WindowOpenSFX;
	
	private Game GameScript;
	
	private tk2dButton MainMenuBtn;
	private tk2dButton PlayBtn;
	
	private bool eventB;
	/// <summary>
	/// Mirrors whether sound is on and decides which of the two sound buttons addEvents and
	/// removeEvents touch, so ShowScreen refreshes it from AudioListener.volume before calling
	/// addEvents.
	/// </summary>
	private bool soundB = true;
	
	public void ShowScreen()
	{
		PauseScreenBg_GO.SetActive(true);
		PauseScreen_GO.SetActive(true);
		MainMenuBtn_GO.SetActive(true);
		PlayBtn_GO.SetActive(true);
		
		PauseScreen_GO.transform.position = new Vector2(0f,0f);
		
		if(AudioListener.volume == 0)
		{
			soundB = false;
			SoundOnBtn_GO.SetActive(false);
			SoundOffBtn_GO.SetActive(true);
		}else{
			soundB = true;
			SoundOnBtn_GO.SetActive(true);
			SoundOffBtn_GO.SetActive(false);
		}
		
		addEvents();
		GetComponent<AudioSource>().PlayOneShot(WindowOpenSFX);
	}
	
	void Start () 
	{
		GameScript = GameScript_GO.GetComponent<Game>();
	}
	
	void Update () 
	{
		if(eventB == true)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				playButtonPressed();
			}
		}
	}
	
	void showScreenComplete()
	{
		Debug.Log(" :showScreenComplete: " );
	}
	
	void addEvents()
	{
		eventB = true;
		MainMenuBtn_GO.GetComponent<tk2dButton>().enabled = true;
		PlayBtn_GO.GetComponent<tk2dButton>().enabled = true;
		
		
		if(soundB == true)
		{
			SoundOnBtn_GO.GetComponent<tk2dButton>().enabled = true;
		}else{
			SoundOffBtn_GO.GetComponent<tk2dButton>().enabled = true;
		}		
	}
	
	void removeEvents()
	{
		eventB = false;
		MainMenuBtn_GO.GetComponent<tk2dButton>().enabled = false;
		PlayBtn_GO.GetComponent<tk2dButton>().enabled = false;
		
		if(soundB == true)
		{
			SoundOnBtn_GO.GetComponent<tk2dButton>().enabled = false;
		}else{
			SoundOffBtn_GO.GetComponent<tk2dButton>().enabled = false;
		}	
	}
	
	public void mainMenuButtonPressed()
	{
		#region Hide Admob First Scene
		
		if(GameObject.Find("MainScript"))
		{
			GameObject.Find("MainScript").GetComponent<FirstScene>().HideAdmobBanner();
		}
		
		#endregion
		
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		// Time.timeScale carries over into the next loaded scene, so it is set back to 1 before
		// loading.
		Time.timeScale = 1;
		
		// Disconnects, clears multiplayerB and removes the Game's Photon handlers before the scene
		// changes.
		if(GameScript_GO.GetComponent<Game>().multiplayerB == true)
		{	
			PhotonNetwork.Disconnect();
			GameScript_GO.GetComponent<Game>().multiplayerB = false;
			GameScript_GO.GetComponent<Game>().removePhotonEvents();
		}
		
		Application.LoadLevel("MainMenu");
	}
	
	private void playButtonPressed()
	{
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		Time.timeScale = 1;
		hideScreen();
	}
	
	private void SoundButtonPressed()
	{
		if(soundB == true)
		{
			AudioListener.volume = 0;
			soundB = false;
			SoundOnBtn_GO.SetActive(false);
			SoundOnBtn_GO.GetComponent<tk2dButton>().enabled = false;
			SoundOffBtn_GO.SetActive(true);
			SoundOffBtn_GO.GetComponent<tk2dButton>().enabled = true;
		}else{
			AudioListener.volume = 1;
			soundB = true;
			SoundOnBtn_GO.SetActive(true);
			SoundOnBtn_GO.GetComponent<tk2dButton>().enabled = true;
			
			SoundOffBtn_GO.SetActive(false);
			SoundOffBtn_GO.GetComponent<tk2dButton>().enabled = false;
			
			// The click plays only when unmuting, after volume is back at 1, so it can be heard;
			// muting plays no click.
			GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		}
	}
	
	private void hideScreen()
	{
		removeEvents();
		PauseScreenBg_GO.SetActive(false);
		PauseScreen_GO.SetActive(false);
		PauseScreenBg_GO.SetActive(false);
		// Moves the hidden overlay to x = 30, away from the origin where ShowScreen places it.
		PauseScreen_GO.transform.position = new Vector2(30f,0f);
		GameScript.addEventsFromPauseScreen();
	}
}
