using UnityEngine;

/// <summary>
/// One seat of the game scene: where its four pawns stand, the paths it shows for a roll, and the
/// move of the pawn that is chosen. A position is -1 at home, then 0 to 56 along the seat's path.
/// </summary>
public class Player_MovePawn : MonoBehaviour {
	
	public GameObject GameScript_GO;
	public GameObject PlayersPercentMove_GO;
	public GameObject Result_GO;
	
	public GameObject Player_1_GO;
	public GameObject Player_2_GO;
	public GameObject Player_3_GO;
	public GameObject Player_4_GO;
	
	public GameObject Pawn_1_BlackPath_GO;
	public GameObject Pawn_2_BlackPath_GO;
	public GameObject Pawn_3_BlackPath_GO;
	public GameObject Pawn_4_BlackPath_GO;
	
	public GameObject Pawn_1_Character_GO;
	public GameObject Pawn_2_Character_GO;
	public GameObject Pawn_3_Character_GO;
	public GameObject Pawn_4_Character_GO;
	
	/// <summary>
	/// This seat, 1 to 4 (green, purple, blue, red).
	/// </summary>
	public int playerN;
	
	public int positionOnThePawn_1 = -1;
	public int positionOnThePawn_2 = -1;
	public int positionOnThePawn_3 = -1;
	public int positionOnThePawn_4 = -1;
	
	public bool playerLeftTheGameB;
	
	/// <summary>
	/// Seat 1's path on the 15 x 15 board, in cells from the centre: the 51 squares of the shared
	/// track from its start square, the 5 of its home column, then the centre. The other seats'
	/// paths are this one turned by 90 degrees per seat, so seat k starts 13 squares further on.
	/// </summary>
	private static int[] pathX = {-6,-5,-4,-3,-2, -1,-1,-1,-1,-1,-1, 0,1, 1,1,1,1,1, 2,3,4,5,6,7, 7,7, 6,5,4,3,2, 1,1,1,1,1,1, 0,-1, -1,-1,-1,-1,-1, -2,-3,-4,-5,-6,-7, -7, -6,-5,-4,-3,-2, 0};
	private static int[] pathY = {-1,-1,-1,-1,-1, -2,-3,-4,-5,-6,-7, -7,-7, -6,-5,-4,-3,-2, -1,-1,-1,-1,-1,-1, 0,1, 1,1,1,1,1, 2,3,4,5,6,7, 7,7, 6,5,4,3,2, 1,1,1,1,1,1, 0, 0,0,0,0,0, 0};
	/// <summary>
	/// Seat 1's four home spots, in its corner.
	/// </summary>
	private static int[] homeX = {-5,-3,-5,-3};
	private static int[] homeY = {-5,-5,-3,-3};
	
	/// <summary>
	/// The shared track has 52 squares; a pawn's first 51 positions are on it.
	/// </summary>
	private int trackLength = 52;
	private int lastTrackPosition = 50;
	private int lastPosition = 56;
	
	private float[] activePosX = new float[57];
	private float[] activePosY = new float[57];
	private Vector2[] homePos = new Vector2[4];
	
	private int diceValue;
	private int movingPawn;
	private int stepsLeft;
	
	void Start () {
		for(var i = 0; i < 57; i++){
			var tile = turn(pathX[i], pathY[i]);
			activePosX[i] = tile.x;
			activePosY[i] = tile.y;
		}
		for(var n = 1; n <= 4; n++){
			homePos[n - 1] = turn(homeX[n - 1], homeY[n - 1]);
			// The pawns wait at home, shrunk until PawnsAnimation.ShowPlayers grows them.
			pawn(n).transform.position = homePos[n - 1];
			pawn(n).transform.localScale = new Vector2(0f, 0f);
		}
	}
	
	/// <summary>
	/// Turns a point of seat 1 by 90 degrees once for each seat before this one.
	/// </summary>
	Vector2 turn(float x, float y){
		for(var k = 1; k < playerN; k++){
			var t = x;
			x = -y;
			y = t;
		}
		return new Vector2(x, y);
	}
	
	public int getPosition(int pawnN){
		if(pawnN == 1) return positionOnThePawn_1;
		if(pawnN == 2) return positionOnThePawn_2;
		if(pawnN == 3) return positionOnThePawn_3;
		return positionOnThePawn_4;
	}
	
	void setPosition(int pawnN, int value){
		if(pawnN == 1) positionOnThePawn_1 = value;
		else if(pawnN == 2) positionOnThePawn_2 = value;
		else if(pawnN == 3) positionOnThePawn_3 = value;
		else positionOnThePawn_4 = value;
	}
	
	GameObject pawn(int pawnN){
		return pawnN == 1 ? Pawn_1_Character_GO : pawnN == 2 ? Pawn_2_Character_GO : pawnN == 3 ? Pawn_3_Character_GO : Pawn_4_Character_GO;
	}
	
	GameObject seat(int n){
		return n == 1 ? Player_1_GO : n == 2 ? Player_2_GO : n == 3 ? Player_3_GO : Player_4_GO;
	}
	
	/// <summary>
	/// A home pawn moves only on a 6, and no pawn goes past 56.
	/// </summary>
	public bool canMove(int pawnN, int dice){
		var position = getPosition(pawnN);
		if(position == -1)
			return dice == 6;
		return position + dice <= lastPosition && position < lastPosition;
	}
	
	/// <summary>
	/// True while one of the pawns is on the board and not yet at the centre.
	/// </summary>
	public bool hasPawnOut(){
		for(var n = 1; n <= 4; n++){
			if(getPosition(n) >= 0 && getPosition(n) < lastPosition)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Shows, through the four BlackPaths, the paths of the pawns that can move with this roll, and
	/// returns how many there are.
	/// </summary>
	public int showPaths(int dice){
		hidePaths();
		for(var n = 1; n <= 4; n++){
			if(!canMove(n, dice))
				continue;
			if(n == 1){
				var path1 = Pawn_1_BlackPath_GO.GetComponent<Pawn_1_BlackPath>();
				path1.Player_1_Active = playerN == 1; path1.Player_2_Active = playerN == 2; path1.Player_3_Active = playerN == 3; path1.Player_4_Active = playerN == 4;
				path1.setTilePos(activePosX, activePosY);
				path1.setNewPath(getPosition(n), dice);
			}else if(n == 2){
				var path2 = Pawn_2_BlackPath_GO.GetComponent<Pawn_2_BlackPath>();
				path2.Player_1_Active = playerN == 1; path2.Player_2_Active = playerN == 2; path2.Player_3_Active = playerN == 3; path2.Player_4_Active = playerN == 4;
				path2.setTilePos(activePosX, activePosY);
				path2.setNewPath(getPosition(n), dice);
			}else if(n == 3){
				var path3 = Pawn_3_BlackPath_GO.GetComponent<Pawn_3_BlackPath>();
				path3.Player_1_Active = playerN == 1; path3.Player_2_Active = playerN == 2; path3.Player_3_Active = playerN == 3; path3.Player_4_Active = playerN == 4;
				path3.setTilePos(activePosX, activePosY);
				path3.setNewPath(getPosition(n), dice);
			}else{
				var path4 = Pawn_4_BlackPath_GO.GetComponent<Pawn_4_BlackPath>();
				path4.Player_1_Active = playerN == 1; path4.Player_2_Active = playerN == 2; path4.Player_3_Active = playerN == 3; path4.Player_4_Active = playerN == 4;
				path4.setTilePos(activePosX, activePosY);
				path4.setNewPath(getPosition(n), dice);
			}
		}
		return movablePawns(dice);
	}
	
	/// <summary>
	/// Takes the roll, and returns how many pawns can move with it.
	/// </summary>
	public int movablePawns(int dice){
		diceValue = dice;
		var movable = 0;
		for(var n = 1; n <= 4; n++){
			if(canMove(n, dice))
				movable++;
		}
		return movable;
	}
	
	/// <summary>
	/// Hides the four paths, and with them their end tiles' buttons.
	/// </summary>
	public void hidePaths(){
		Pawn_1_BlackPath_GO.GetComponent<Pawn_1_BlackPath>().inActivePath();
		Pawn_2_BlackPath_GO.GetComponent<Pawn_2_BlackPath>().inActivePath();
		Pawn_3_BlackPath_GO.GetComponent<Pawn_3_BlackPath>().inActivePath();
		Pawn_4_BlackPath_GO.GetComponent<Pawn_4_BlackPath>().inActivePath();
	}
	
	/// <summary>
	/// The computer's fixed rule: the movable pawn that is furthest along, the lowest number first
	/// on a tie; a home pawn comes out only when no pawn on the board can move.
	/// </summary>
	public int computerChoice(){
		var choice = 0;
		for(var n = 1; n <= 4; n++){
			if(canMove(n, diceValue) && (choice == 0 || getPosition(n) > getPosition(choice)))
				choice = n;
		}
		return choice;
	}
	
	/// <summary>
	/// Moves the chosen pawn by the roll, tile by tile: out of home onto position 0 on a 6, else
	/// one tile per step.
	/// </summary>
	public void activePawn(int pawnN){
		hidePaths();
		GameScript_GO.GetComponent<Game>().pawnChosen(pawnN);
		
		movingPawn = pawnN;
		stepsLeft = getPosition(pawnN) == -1 ? 1 : diceValue;
		GetComponent<PawnsAnimation>().MovePawn(pawnN, playerLeftTheGameB);
		walkStep();
	}
	
	void walkStep(){
		if(stepsLeft == 0){
			arrive();
			return;
		}
		stepsLeft--;
		var position = getPosition(movingPawn) + 1;
		setPosition(movingPawn, position);
		iTween.MoveTo(pawn(movingPawn), iTween.Hash("x", activePosX[position], "y", activePosY[position], "time", 0.15f, "easetype", "linear"));
		Invoke("walkStep", 0.2f);
	}
	
	/// <summary>
	/// Sends home the pawns of other colours on the same square of the shared track, updates the
	/// progress of each seat whose pawns changed, then wins or hands the turn back.
	/// </summary>
	void arrive(){
		GetComponent<PawnsAnimation>().StopPawnAnimation(movingPawn, true);
		
		var position = getPosition(movingPawn);
		var percent = PlayersPercentMove_GO.GetComponent<PlayersPercentMove>();
		if(position <= lastTrackPosition){
			var square = trackSquare(playerN, position);
			for(var n = 1; n <= 4; n++){
				if(n == playerN || seat(n).GetComponent<Player_MovePawn>().sendHomeOn(square) == 0)
					continue;
				percent.setNewPercent(n);
			}
		}
		percent.setNewPercent(playerN);
		
		if(positionOnThePawn_1 == lastPosition && positionOnThePawn_2 == lastPosition && positionOnThePawn_3 == lastPosition && positionOnThePawn_4 == lastPosition){
			GetComponent<PawnsAnimation>().activeWinAnimation(playerLeftTheGameB);
			Result_GO.GetComponent<Result>().ShowScreen(playerN);
		}else{
			GameScript_GO.GetComponent<Game>().moveDone();
		}
	}
	
	int trackSquare(int seatN, int position){
		return (position + 13 * (seatN - 1)) % trackLength;
	}
	
	/// <summary>
	/// Sends home this seat's pawns that stand on that square of the shared track, and returns how
	/// many went.
	/// </summary>
	public int sendHomeOn(int square){
		var sent = 0;
		for(var n = 1; n <= 4; n++){
			var position = getPosition(n);
			if(position < 0 || position > lastTrackPosition || trackSquare(playerN, position) != square)
				continue;
			setPosition(n, -1);
			pawn(n).transform.position = homePos[n - 1];
			sent++;
		}
		return sent;
	}
}
