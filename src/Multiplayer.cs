using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Online lobby of the main menu: it connects, joins a room or creates one of at most 4 players,
/// lays out the seats through MainMenu, and starts the game once at least two players are ready
/// and nobody in the room is still not ready.
/// </summary>
[RequireComponent(typeof(PhotonView))]

public class Multiplayer : Photon.MonoBehaviour {
	
	public GameObject MainMenu_GO;
	public GameObject MultiplayerStatus_GO;
	public GameObject ReadyBtn_GO;
	
	public AudioClip ButtonClickSFX;
	
	/// <summary>
	/// This player's place in the room, 1 to 4, in joining order; MainMenu lays out its seat from it
	/// (1 → seat 1, 2 → seat 3, 3 → seat 2, 4 → seat 4).
	/// </summary>
	public int playerID;
	
	/// <summary>
	/// The status caption: a Language key, and the number that goes between its _1 and _2 halves.
	/// </summary>
	private string statusKey;
	private int statusNumber;
	
	private bool readyB;
	private List<int> readyPlayers = new List<int>();
	private int countdown;
	private int countdownFrom = 3;
	
	public void connectToAMultiplayer(){
		
		readyB = false;
		readyPlayers.Clear();
		
		MultiplayerStatus_GO.SetActive(true);
		setStatus("mmSynchronizing", 0);
		
		PhotonNetwork.ConnectUsingSettings("1.0");
	}
	
	void OnJoinedLobby(){
		PhotonNetwork.JoinRandomRoom();
	}
	
	void OnPhotonRandomJoinFailed(object[] codeAndMsg){
		PhotonNetwork.CreateRoom(null, new RoomOptions() { MaxPlayers = 4 }, null);
	}
	
	void OnJoinedRoom(){
		
		ReadyBtn_GO.SetActive(true);
		addEvents();
		setReadyText();
		
		setLayout();
		updateStatus();
	}
	
	void OnFailedToConnectToPhoton(DisconnectCause cause){
		setStatus("mmFailToConnect", 0);
	}
	
	void OnPhotonPlayerConnected(PhotonPlayer newPlayer){
		
		// The newcomer learns who is ready already.
		if(readyB)
			photonView.RPC("setReady", PhotonTargets.Others, PhotonNetwork.player.ID);
		
		setLayout();
		updateStatus();
	}
	
	void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer){
		
		readyPlayers.Remove(otherPlayer.ID);
		
		setLayout();
		
		CancelInvoke("countdownTick");
		setStatus("mmPlayerLeaveTheRoom", 0);
		Invoke("updateStatus", 2f);
	}
	
	/// <summary>
	/// Sets playerID from this player's place among the room's players and has MainMenu lay out that
	/// many seats.
	/// </summary>
	void setLayout(){
		
		playerID = 1;
		foreach(var player in PhotonNetwork.playerList){
			if(player.ID < PhotonNetwork.player.ID)
				playerID++;
		}
		
		MainMenu_GO.GetComponent<MainMenu>().setActivePlayerFromMyltiplayerFromOut(PhotonNetwork.playerList.Length);
	}
	
	void ReadyButtonPressed(){
		
		GetComponent<AudioSource>().PlayOneShot(ButtonClickSFX);
		
		readyB = true;
		removeEvent();
		setReadyText();
		
		photonView.RPC("setReady", PhotonTargets.All, PhotonNetwork.player.ID);
	}
	
	[PunRPC]
	void setReady(int id){
		
		if(!readyPlayers.Contains(id))
			readyPlayers.Add(id);
		
		updateStatus();
	}
	
	/// <summary>
	/// Alone in the room: waiting for a player. With all of at least two players ready: the
	/// countdown. Otherwise: how many are ready.
	/// </summary>
	void updateStatus(){
		
		var players = PhotonNetwork.playerList.Length;
		
		if(players >= 2 && readyPlayers.Count == players){
			if(statusKey != "mmGameWillStartAfter_"){
				countdown = countdownFrom;
				setStatus("mmGameWillStartAfter_", countdown);
				Invoke("countdownTick", 1f);
			}
			return;
		}
		
		CancelInvoke("countdownTick");
		
		if(players < 2)
			setStatus("mmWaitingForPlayer", 0);
		else
			setStatus("mmWaitingOtherPlayer_", readyPlayers.Count);
	}
	
	void countdownTick(){
		
		countdown--;
		
		if(countdown > 0){
			setStatus("mmGameWillStartAfter_", countdown);
			Invoke("countdownTick", 1f);
		}else{
			MainMenu_GO.GetComponent<MainMenu>().playButtonPressed();
		}
	}
	
	void setStatus(string key, int number){
		statusKey = key;
		statusNumber = number;
		SetTextInMultiplayerTextFields();
	}
	
	void setReadyText(){
		ReadyBtn_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS(readyB ? "mmIAmReady" : "mmAreYouReady");
		ReadyBtn_GO.GetComponent<tk2dTextMesh>().Commit();
	}
	
	/// <summary>
	/// The ready button takes taps only until this player is ready.
	/// </summary>
	public void addEvents(){
		ReadyBtn_GO.GetComponent<tk2dButton>().enabled = !readyB;
	}
	
	public void removeEvent(){
		ReadyBtn_GO.GetComponent<tk2dButton>().enabled = false;
	}
	
	/// <summary>
	/// Rewrites the lobby's captions in the current language.
	/// </summary>
	public void SetTextInMultiplayerTextFields(){
		
		var text = MultiplayerStatus_GO.GetComponent<tk2dTextMesh>();
		if(statusKey != null && statusKey.EndsWith("_"))
			text.text = Language.GetDataS(statusKey + "1") + statusNumber + Language.GetDataS(statusKey + "2");
		else if(statusKey != null)
			text.text = Language.GetDataS(statusKey);
		text.Commit();
		
		setReadyText();
	}
	
	/// <summary>
	/// Leaves the room and the server, as the back button goes back to the mode choice.
	/// </summary>
	public void ExitMultiplayerButtonPressed(){
		
		CancelInvoke();
		PhotonNetwork.Disconnect();
		
		statusKey = null;
		hideSettings();
	}
	
	/// <summary>
	/// Hides the lobby's caption and ready button, as the game starts.
	/// </summary>
	public void hideSettings(){
		CancelInvoke("countdownTick");
		MultiplayerStatus_GO.SetActive(false);
		ReadyBtn_GO.SetActive(false);
	}
}
