using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the game scene: the turn order over the seated seats, the dice, the computer seats and
/// the pause. The seats come from PlayerPrefs Player_1 to Player_4 (PLAYER, COMPUTER, INTERNET or
/// NONE), as the menu wrote them. Online, the local seat sends its rolls and moves to the others,
/// and an INTERNET seat moves only on what arrives from its player.
/// </summary>
public class Game : MonoBehaviour {
	
	public GameObject Player_1_GO;
	public GameObject Player_2_GO;
	public GameObject Player_3_GO;
	public GameObject Player_4_GO;
	
	public GameObject PlayersPercentMove_GO;
	public GameObject Pause_GO;
	public GameObject DiceBtn_GO;
	public GameObject Dice_GO;
	public GameObject PauseBtn_GO;
	public GameObject Player_Name_Txt_GO;
	public GameObject inGameRollBonus_GO;
	public GameObject inGamePlayerLeftGame_GO;
	
	public AudioClip RollDiceSFX;
	
	public bool multiplayerB;
	
	private string[] playerActivity = new string[4];
	private string[] turnCaptions = new string[4] {"inGameGreenTurn", "inGamePurpleTurn", "inGameBlueTurn", "inGameRedTurn"};
	
	/// <summary>
	/// The dice: in a hot-seat game seeded with the RandomValue that the menu saved, so the game
	/// follows its seed; online unseeded, as each player throws only for their own seat.
	/// </summary>
	private System.Random dice;
	
	private int activePlayer;
	private int diceValue;
	
	/// <summary>
	/// Throws left in this turn: three to roll a 6 while no pawn is out, one otherwise.
	/// </summary>
	private int throwsLeft;
	
	/// <summary>
	/// Set while a human seat has paths on the board to choose from.
	/// </summary>
	private bool choosingB;
	private bool diceEventB;
	
	/// <summary>
	/// Online: the seat of each player, by Photon ID; the rolls and moves received and not yet
	/// played; and what the active seat's player is awaited for (rollEvent or moveEvent, or 0).
	/// </summary>
	private Dictionary<int, int> seatOfPlayer = new Dictionary<int, int>();
	private int[] seatOfPlace = new int[4] {1, 3, 2, 4};
	private List<int[]> received = new List<int[]>();
	private int awaited;
	private const byte rollEvent = 1;
	private const byte moveEvent = 2;
	private string[] leftCaptions = new string[4] {"inGameGreenLeftGame", "inGamePurpleLeftGame", "inGameBlueLeftGame", "inGameRedLeftGam"};
	
	void Start () {
		
		multiplayerB = PlayerPrefs.GetString("LudoMultiplayer") == "true";
		
		if(multiplayerB){
			dice = new System.Random();
			PhotonNetwork.OnEventCall += OnEvent;
			
			// Players are seated by their place in joining order, as the lobby laid them out.
			var place = 0;
			foreach(var player in PhotonNetwork.playerList)
				seatOfPlayer[player.ID] = seatOfPlace[place++];
		}else{
			dice = new System.Random(PlayerPrefs.GetInt("RandomValue"));
		}
		
		for(var n = 1; n <= 4; n++){
			playerActivity[n - 1] = PlayerPrefs.GetString("Player_" + n);
			
			seat(n).GetComponent<PawnsAnimation>().setActiveInActivePlayer();
			if(playerActivity[n - 1] != "NONE")
				seat(n).GetComponent<PawnsAnimation>().ShowPlayers();
		}
		
		inGameRollBonus_GO.SetActive(false);
		inGamePlayerLeftGame_GO.SetActive(false);
		
		Invoke("beginGame", 1f);
	}
	
	GameObject seat(int n){
		return n == 1 ? Player_1_GO : n == 2 ? Player_2_GO : n == 3 ? Player_3_GO : Player_4_GO;
	}
	
	/// <summary>
	/// Shows each seated seat's progress panel, then gives the first turn.
	/// </summary>
	void beginGame(){
		for(var n = 1; n <= 4; n++){
			if(playerActivity[n - 1] != "NONE")
				PlayersPercentMove_GO.GetComponent<PlayersPercentMove>().setNewPercent(n);
		}
		
		PauseBtn_GO.GetComponent<tk2dButton>().enabled = true;
		
		activePlayer = 0;
		nextTurn();
	}
	
	void nextTurn(){
		
		do{
			activePlayer = activePlayer % 4 + 1;
		}while(playerActivity[activePlayer - 1] == "NONE");
		
		throwsLeft = 3;
		
		Player_Name_Txt_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS(turnCaptions[activePlayer - 1]);
		Player_Name_Txt_GO.GetComponent<tk2dTextMesh>().Commit();
		
		beginThrow();
	}
	
	/// <summary>
	/// A human seat throws with the dice button; a computer seat throws by itself after a short
	/// delay; the roll of any other seat comes from its player.
	/// </summary>
	void beginThrow(){
		
		if(playerActivity[activePlayer - 1] == "PLAYER")
			setDiceEvent(true);
		else if(isLocalComputer(activePlayer))
			Invoke("rollDice", 0.5f);
		else
			awaited = rollEvent;
	}
	
	/// <summary>
	/// Online, a computer seat (one whose player left) is played by the master client.
	/// </summary>
	bool isLocalComputer(int n){
		return playerActivity[n - 1] == "COMPUTER" && (!multiplayerB || PhotonNetwork.isMasterClient);
	}
	
	void setDiceEvent(bool value){
		diceEventB = value;
		DiceBtn_GO.GetComponent<tk2dButton>().enabled = value;
	}
	
	void diceButtonPressed(){
		
		setDiceEvent(false);
		
		rollDice();
	}
	
	/// <summary>
	/// Shows the roll and the paths of the pawns that can move with it. With no move the seat throws
	/// again while it has throws left and no pawn out, and otherwise the turn passes.
	/// </summary>
	void rollDice(){
		
		var value = dice.Next(1, 7);
		
		if(multiplayerB)
			PhotonNetwork.RaiseEvent(rollEvent, new object[] {activePlayer, value}, true, null);
		
		applyRoll(value);
	}
	
	void applyRoll(int value){
		
		inGameRollBonus_GO.SetActive(false);
		
		diceValue = value;
		throwsLeft--;
		
		Dice_GO.GetComponent<tk2dTextMesh>().text = diceValue.ToString();
		Dice_GO.GetComponent<tk2dTextMesh>().Commit();
		GetComponent<AudioSource>().PlayOneShot(RollDiceSFX);
		
		var player = seat(activePlayer).GetComponent<Player_MovePawn>();
		
		var human = playerActivity[activePlayer - 1] == "PLAYER";
		
		if((human ? player.showPaths(diceValue) : player.movablePawns(diceValue)) > 0){
			if(human)
				choosingB = true;
			else if(isLocalComputer(activePlayer))
				Invoke("computerMove", 0.5f);
			else
				awaited = moveEvent;
		}else if(!player.hasPawnOut() && throwsLeft > 0){
			Invoke("beginThrow", 0.5f);
		}else{
			Invoke("nextTurn", 0.5f);
		}
	}
	
	void computerMove(){
		var player = seat(activePlayer).GetComponent<Player_MovePawn>();
		var pawnN = player.computerChoice();
		
		if(multiplayerB)
			PhotonNetwork.RaiseEvent(moveEvent, new object[] {activePlayer, pawnN}, true, null);
		
		player.activePawn(pawnN);
	}
	
	/// <summary>
	/// Called as a pawn starts to move: the choice is made, and online a human's choice is sent.
	/// </summary>
	public void pawnChosen(int pawnN){
		choosingB = false;
		setDiceEvent(false);
		
		if(multiplayerB && playerActivity[activePlayer - 1] == "PLAYER")
			PhotonNetwork.RaiseEvent(moveEvent, new object[] {activePlayer, pawnN}, true, null);
	}
	
	/// <summary>
	/// Keeps a roll or a move that arrives for a seat played elsewhere; an INTERNET seat takes them
	/// from its own player only.
	/// </summary>
	void OnEvent(byte eventCode, object content, int senderId){
		var data = (object[])content;
		var n = (int)data[0];
		
		if(playerActivity[n - 1] == "PLAYER" || isLocalComputer(n))
			return;
		if(playerActivity[n - 1] == "INTERNET" && (!seatOfPlayer.ContainsKey(senderId) || seatOfPlayer[senderId] != n))
			return;
		
		received.Add(new int[] {eventCode, n, (int)data[1]});
	}
	
	/// <summary>
	/// Plays what was received, in order, once the game awaits it.
	/// </summary>
	void Update(){
		
		if(awaited == 0 || received.Count == 0 || Time.timeScale == 0)
			return;
		
		var next = received[0];
		if(next[0] != awaited || next[1] != activePlayer)
			return;
		
		received.RemoveAt(0);
		awaited = 0;
		
		if(next[0] == rollEvent)
			applyRoll(next[2]);
		else
			seat(activePlayer).GetComponent<Player_MovePawn>().activePawn(next[2]);
	}
	
	/// <summary>
	/// A player who leaves is announced, and the computer plays their seat: the master client rolls
	/// and moves for it and sends what it plays.
	/// </summary>
	void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer){
		
		if(!multiplayerB || !seatOfPlayer.ContainsKey(otherPlayer.ID))
			return;
		
		var n = seatOfPlayer[otherPlayer.ID];
		
		seat(n).GetComponent<Player_MovePawn>().playerLeftTheGameB = true;
		seat(n).GetComponent<PawnsAnimation>().activeCustomAnimations(true);
		playerActivity[n - 1] = "COMPUTER";
		
		inGamePlayerLeftGame_GO.SetActive(true);
		inGamePlayerLeftGame_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS(leftCaptions[n - 1]);
		inGamePlayerLeftGame_GO.GetComponent<tk2dTextMesh>().Commit();
		Invoke("hideLeftCaption", 3f);
		
		// The seat awaited from a player who is gone, or from a master client who is gone, is
		// played here if this is now the master client.
		if(awaited != 0 && isLocalComputer(activePlayer)){
			if(awaited == rollEvent)
				Invoke("rollDice", 0.5f);
			else
				Invoke("computerMove", 0.5f);
			awaited = 0;
		}
	}
	
	void hideLeftCaption(){
		inGamePlayerLeftGame_GO.SetActive(false);
	}
	
	/// <summary>
	/// Called by Player_MovePawn when the pawn has arrived: a 6 gives one more throw, shown by the
	/// bonus caption; otherwise the next seat plays.
	/// </summary>
	public void moveDone(){
		
		if(diceValue == 6){
			inGameRollBonus_GO.SetActive(true);
			throwsLeft = 1;
			beginThrow();
		}else{
			nextTurn();
		}
	}
	
	/// <summary>
	/// Turns the game's input off and stops game time while the pause screen is open.
	/// </summary>
	void pauseButtonPressed(){
		
		PauseBtn_GO.GetComponent<tk2dButton>().enabled = false;
		DiceBtn_GO.GetComponent<tk2dButton>().enabled = false;
		if(choosingB)
			seat(activePlayer).GetComponent<Player_MovePawn>().hidePaths();
		
		Time.timeScale = 0;
		
		Pause_GO.GetComponent<Pause>().ShowScreen();
	}
	
	/// <summary>
	/// Turns back on what was on when the game was paused.
	/// </summary>
	public void addEventsFromPauseScreen(){
		
		PauseBtn_GO.GetComponent<tk2dButton>().enabled = true;
		DiceBtn_GO.GetComponent<tk2dButton>().enabled = diceEventB;
		if(choosingB)
			seat(activePlayer).GetComponent<Player_MovePawn>().showPaths(diceValue);
	}
	
	public void removePhotonEvents(){
		PhotonNetwork.OnEventCall -= OnEvent;
	}
}
