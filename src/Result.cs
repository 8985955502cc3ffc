/*
 * Shows the end-of-game winner screen for player 1 to 4. ShowScreen records the winner and has
 * beginParameters set the title text, tint the sprites in that player's color and choose an
 * animation set. It then pops the panel in with an iTween scale, starts a particle effect and
 * enables the yes button. Two delayed calls follow: AnimationLoop replays the win animation every
 * second, and ShowInterstitial shows a Chartboost ad at 2.4 s. Pressing yes, or Escape while
 * eventB is set, stops the loop and particles, ends any Photon session and loads the main menu
 * asynchronously.
 */
using UnityEngine;

public class Result : MonoBehaviour {
	
	public GameObject Player_1;
	public GameObject Player_2;
	public GameObject Player_3;
	public GameObject Player_4;
	
	public GameObject ResultScreen_GO;
	public GameObject Title_GO;
	public GameObject WinTF_GO;
	public GameObject Player_GO;
	public GameObject PlayerEyes_GO;
	public GameObject YesBtn_GO;
	public GameObject Shadow_GO;
	public GameObject ResultScreenBg_GO;
	public AudioClip WindowOpenSFX;
	public ParticleSystem WinParticle_GO;
	public GameObject GameScript_GO;
	
	/// <summary>
	/// The ad counter itself lives in PlayerPrefs under isVideoAdsTurn, so it persists across
	/// sessions; this field only carries the value being written.
	/// </summary>
	private int videoAdsShowed;
	private int activePlayer;
	private bool eventB;
	/// <summary>
	/// Holds PLAYER, COMPUTER or INTERNET as set in beginParameters and picks the PLAYER or CPU
	/// animation set; any other value plays no clip.
	/// </summary>
	private string player_Activity;
	
	public void ShowScreen(int value)
	{
		eventB = true;
		
		activePlayer = value;
		beginParameters();
		
		ResultScreenBg_GO.SetActive(true);
		ResultScreen_GO.SetActive(true);
		
		// Starts near zero scale so the easeOutBack tween grows it to 1 over 0.4 s with a slight
		// overshoot.
		ResultScreen_GO.transform.localScale = new Vector2(0.001f,0.001f);
		ResultScreen_GO.transform.position = new Vector2(0f,0f);
		
		iTween.ScaleTo(ResultScreen_GO, iTween.Hash("x", 1f, "y", 1f,"time", 0.4f, "easetype", "easeOutBack"));
		
		GetComponent<AudioSource>().PlayOneShot(WindowOpenSFX);
		
		WinParticle_GO.transform.position = new Vector3(0,0,51);
		WinParticle_GO.Play();
		
		YesBtn_GO.GetComponent<tk2dButton>().enabled = true;
		
		// AnimationLoop reschedules itself, so this one call keeps the win animation replaying
		// once per second until yesButtonPressed cancels it.
		Invoke("AnimationLoop",1.0f);
		   
		Invoke("ShowInterstitial", 2.4f);
	}

	void ShowInterstitial () {

		// PlayerPrefs.GetInt returns 0 for a missing key. Starting from 0, five calls raise the
		// counter to 1, 2, 3, 4, 5 with an interstitial each; the sixth finds 5, resets it to 0
		// and shows a rewarded video instead.
		if (PlayerPrefs.GetInt ("isVideoAdsTurn") == 5) {
			videoAdsShowed = 0;
			PlayerPrefs.SetInt ("isVideoAdsTurn", videoAdsShowed);
			ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.HomeScreen);
		} else {
			videoAdsShowed = PlayerPrefs.GetInt ("isVideoAdsTurn") + 1;
			PlayerPrefs.SetInt ("isVideoAdsTurn", videoAdsShowed);
			
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
		}
	}
	
	void Start () 
	{
		WinParticle_GO.Stop();
	}
	
	void Update () 
	{
		if(eventB == true)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				yesButtonPressed();
			}
		}
	}
	
	private void beginParameters()
	{
		// A value outside 1 to 4 leaves the title and colors unchanged and keeps the previous
		// player_Activity.
		if(activePlayer == 1)
		{
			Title_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("resultGreenPlayer");
			Title_GO.GetComponent<tk2dTextMesh>().color = new Color32(0,255,2,255);
			Player_GO.GetComponent<tk2dSprite>().color = new Color32(0,255,2,255);
			WinTF_GO.GetComponent<tk2dTextMesh>().color = new Color32(0,255,2,255);
			Shadow_GO.GetComponent<tk2dSprite>().color = new Color32(0,255,2,255);
			
			// A player flagged as having left the game gets the PLAYER animation set, whatever
			// type PlayerPrefs holds for it.
			if(Player_1.GetComponent<Player_MovePawn>().playerLeftTheGameB == true)
			{
				player_Activity = "INTERNET";
			}else{
				player_Activity = PlayerPrefs.GetString("Player_1");
			}
		}else if(activePlayer == 2)
		{
			Title_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("resultPurplePlayer");
			Title_GO.GetComponent<tk2dTextMesh>().color = new Color32(255,0,255,255);
			Player_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			WinTF_GO.GetComponent<tk2dTextMesh>().color = new Color32(255,0,255,255);
			Shadow_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			
			if(Player_2.GetComponent<Player_MovePawn>().playerLeftTheGameB == true)
			{
				player_Activity = "INTERNET";
			}else{
				player_Activity = PlayerPrefs.GetString("Player_2");
			}

		}else if(activePlayer == 3)
		{
			Title_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("resultBluePlayer");
			Title_GO.GetComponent<tk2dTextMesh>().color = new Color32(99,234,255,255);
			Player_GO.GetComponent<tk2dSprite>().color = new Color32(99,234,255,255);
			WinTF_GO.GetComponent<tk2dTextMesh>().color = new Color32(99,234,255,255);
			Shadow_GO.GetComponent<tk2dSprite>().color = new Color32(99,234,255,255);
			
			if(Player_3.GetComponent<Player_MovePawn>().playerLeftTheGameB == true)
			{
				player_Activity = "INTERNET";
			}else{
				player_Activity = PlayerPrefs.GetString("Player_3");
			}

		}else if(activePlayer == 4)
		{
			Title_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("resultRedPlayer");
			Title_GO.GetComponent<tk2dTextMesh>().color = new Color32(255,0,0,255);
			Player_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,0,255);
			WinTF_GO.GetComponent<tk2dTextMesh>().color = new Color32(255,0,0,255);
			Shadow_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,0,255);
			
			if(Player_4.GetComponent<Player_MovePawn>().playerLeftTheGameB == true)
			{
				player_Activity = "INTERNET";
			}else{
				player_Activity = PlayerPrefs.GetString("Player_4");
			}

		}
		
		if(player_Activity == "PLAYER" || player_Activity == "INTERNET")
		{
			Player_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");	
			PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");	
		}else if(player_Activity == "COMPUTER")
		{
			Player_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");	
			PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");	
		}
		
		// Play selects the clip and Stop halts it at once, so the sprite stays still until
		// AnimationLoop replays the clip after 1 s.
		Player_GO.GetComponent<tk2dSpriteAnimator>().Stop();
		PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
	}
	
	private void yesButtonPressed()
	{
		// CancelInvoke by name removes every pending AnimationLoop call, breaking its
		// self-rescheduling chain before the scene loads.
		CancelInvoke("AnimationLoop");
		eventB = false;
		WinParticle_GO.Stop();
		
		if(GameScript_GO.GetComponent<Game>().multiplayerB == true)
		{	
			PhotonNetwork.Disconnect();
		}
		
		Application.LoadLevelAsync("MainMenu");
	}
	
	private void setAnimationOnThePlayer()
	{
		// Each call queues one more AnimationLoop chain; the single CancelInvoke in
		// yesButtonPressed still stops them all.
		Invoke("AnimationLoop",1.0f);
	}
	
	private void AnimationLoop()
	{
		if(player_Activity == "PLAYER" || player_Activity == "INTERNET")
		{
			Player_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");	
			PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");	
		}else if(player_Activity == "COMPUTER")
		{
			Player_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");	
			PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");	
		}
		
		Invoke("AnimationLoop", 1.0f); 
	}
}
