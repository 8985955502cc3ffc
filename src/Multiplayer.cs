using UnityEngine;

/// <summary>
/// Online lobby of the main menu.
/// </summary>
public class Multiplayer : Photon.MonoBehaviour {
	
	public GameObject MainMenu_GO;
	public GameObject MultiplayerStatus_GO;
	public GameObject ReadyBtn_GO;
	
	public int playerID;
	
	public void connectToAMultiplayer(){
	}
	
	public void addEvents(){
	}
	
	public void removeEvent(){
	}
	
	public void SetTextInMultiplayerTextFields(){
	}
	
	public void ExitMultiplayerButtonPressed(){
	}
	
	/// <summary>
	/// Hides the lobby's caption and ready button, as the game starts.
	/// </summary>
	public void hideSettings(){
		MultiplayerStatus_GO.SetActive(false);
		ReadyBtn_GO.SetActive(false);
	}
}
