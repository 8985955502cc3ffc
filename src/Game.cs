using UnityEngine;

/// <summary>
/// Runs the game scene: the turn order over the seated seats, the dice, the computer seats and
/// the pause. The seats come from PlayerPrefs Player_1 to Player_4 (PLAYER, COMPUTER, INTERNET or
/// NONE), as the menu wrote them.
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
	public AudioClip ButtonClickSFX;
	
	public bool multiplayerB;
	
	private string[] playerActivity = new string[4];
	private string[] turnCaptions = new string[4] {"inGameGreenTurn", "inGamePurpleTurn", "inGameBlueTurn", "inGameRedTurn"};
	
	/// <summary>
	/// The dice, seeded with the RandomValue that the menu saved, so a game follows its seed.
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
	
	void Start () {
		
		multiplayerB = PlayerPrefs.GetString("LudoMultiplayer") == "true";
		
		dice = new System.Random(PlayerPrefs.GetInt("RandomValue"));
		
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
	/// delay.
	/// </summary>
	void beginThrow(){
		
		if(playerActivity[activePlayer - 1] == "PLAYER")
			setDiceEvent(true);
		else if(playerActivity[activePlayer - 1] == "COMPUTER")
			Invoke("rollDice", 0.5f);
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
		
		inGameRollBonus_GO.SetActive(false);
		
		diceValue = dice.Next(1, 7);
		throwsLeft--;
		
		Dice_GO.GetComponent<tk2dTextMesh>().text = diceValue.ToString();
		Dice_GO.GetComponent<tk2dTextMesh>().Commit();
		GetComponent<AudioSource>().PlayOneShot(RollDiceSFX);
		
		var player = seat(activePlayer).GetComponent<Player_MovePawn>();
		
		if(player.showPaths(diceValue) > 0){
			if(playerActivity[activePlayer - 1] == "COMPUTER")
				Invoke("computerMove", 0.5f);
			else
				choosingB = true;
		}else if(!player.hasPawnOut() && throwsLeft > 0){
			Invoke("beginThrow", 0.5f);
		}else{
			Invoke("nextTurn", 0.5f);
		}
	}
	
	void computerMove(){
		var player = seat(activePlayer).GetComponent<Player_MovePawn>();
		player.activePawn(player.computerChoice());
	}
	
	/// <summary>
	/// Called as a pawn starts to move: the choice is made.
	/// </summary>
	public void removeEvents(){
		choosingB = false;
		setDiceEvent(false);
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
	}
}
