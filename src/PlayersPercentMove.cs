/*
 * Tracks each seat's race progress as a percentage, shows it on a score holder and animates
 * whichever seat leads. Start reads the four seat types from PlayerPrefs and hides the holders and
 * eye overlays. It then shows only the counted seats at near-zero scale, spaces them in a row by
 * how many seats are counted, and tints them. Each setNewPercent call recomputes one seat's total
 * from its four pawn positions in Player_MovePawn and writes it as text. The first such call also
 * grows the holders into view. After every recompute findLeader picks a seat whose total beats
 * each of the others. setLeaderAnimation then resets the previous leader and plays a random win or
 * idle clip on the new one, rescheduling itself every five seconds.
 */
using UnityEngine;

public class PlayersPercentMove : MonoBehaviour {
	public GameObject GameScript_GO;

	/// <summary>
	/// Seat objects whose Player_MovePawn component holds the four pawn positions read by
	/// calculatePercentForCustomPlayer; slot N is read only when playerN is N.
	/// </summary>
	public GameObject Player_1_GO;
	public GameObject Player_2_GO;
	public GameObject Player_3_GO;
	public GameObject Player_4_GO;
	/// <summary>
	/// Score panels, one per seat; Start hides, positions and tints them, and setNewPercent grows
	/// them from near zero to full size.
	/// </summary>
	public GameObject Player_1_Holder_GO;
	public GameObject Player_2_Holder_GO;
	public GameObject Player_3_Holder_GO;
	public GameObject Player_4_Holder_GO;

	/// <summary>
	/// Pawn sprites on the holders; their animators play win or idle clips while that seat leads,
	/// and Start sets their tint.
	/// </summary>
	public GameObject Player_1_Pawn_GO;
	public GameObject Player_2_Pawn_GO;
	public GameObject Player_3_Pawn_GO;
	public GameObject Player_4_Pawn_GO;

	/// <summary>
	/// Text meshes that show the seat's rounded total followed by " %".
	/// </summary>
	public GameObject Player_1_TextData_GO;
	public GameObject Player_2_TextData_GO;
	public GameObject Player_3_TextData_GO;
	public GameObject Player_4_TextData_GO;



	/// <summary>
	/// Eye overlays for PLAYER or INTERNET seats, enabled in Start only for those seats and
	/// animated together with the pawn.
	/// </summary>
	public GameObject Player_1_Pawn_PlayerEyes_GO;
	public GameObject Player_2_Pawn_PlayerEyes_GO;
	public GameObject Player_3_Pawn_PlayerEyes_GO;
	public GameObject Player_4_Pawn_PlayerEyes_GO;	
	
	/// <summary>
	/// Eye overlays for COMPUTER seats, handled the same way as the player eyes.
	/// </summary>
	public GameObject Player_1_Pawn_CPU_Eyes_GO;
	public GameObject Player_2_Pawn_CPU_Eyes_GO;
	public GameObject Player_3_Pawn_CPU_Eyes_GO;
	public GameObject Player_4_Pawn_CPU_Eyes_GO;	

	/// <summary>
	/// Per-pawn shares for the seat being recomputed; they are reset to zero on every call, so they
	/// hold only the last seat's values.
	/// </summary>
	private float percentOnThePawn_1	=	0;
	private float percentOnThePawn_2	=	0;
	private float percentOnThePawn_3	=	0;
	private float percentOnThePawn_4	=	0;

	/// <summary>
	/// Percent of one pawn's own track gained per tile: 56 tiles times 0.017858 times 100 is about
	/// 100.005, so a pawn on the last tile counts as complete.
	/// </summary>
	private float onPercentForOneMove	=	0.017858f;
	/// <summary>
	/// Each of the four pawns contributes a quarter of its own percent, so four finished pawns make
	/// 100 in total.
	/// </summary>
	private float percentforOnePawn_100	=	0.25f;
	private float posX;
	private float posY;
	/// <summary>
	/// percentPlayer is the latest rounded total; the numbered fields keep each seat's last total
	/// so findLeader can compare all four, and a seat never recomputed stays at 0.
	/// </summary>
	private float percentPlayer;
	private float percentPlayer_1;
	private float percentPlayer_2;
	private float percentPlayer_3;
	private float percentPlayer_4;

	/// <summary>
	/// Stays true until the first setNewPercent call has grown the holders.
	/// </summary>
	private bool firstShowB		=	true;

	/// <summary>
	/// Pawn positions read from Player_MovePawn plus one, so a read value of -1 becomes 0 and
	/// scores nothing.
	/// </summary>
	private int positionOnThePawn_1;
	private int positionOnThePawn_2;
	private int positionOnThePawn_3;
	private int positionOnThePawn_4;
	/// <summary>
	/// A pawn whose shifted position is above this counts as a full 100 percent of its track.
	/// </summary>
	private int allTile					=		56;

	/// <summary>
	/// Seat types from PlayerPrefs; the code tests for "PLAYER", "INTERNET", "COMPUTER" and "NONE",
	/// and any other value is neither counted as active nor treated as NONE.
	/// </summary>
	private string player_1_Activity;
	private string player_2_Activity;
	private string player_3_Activity;
	private string player_4_Activity;

	/// <summary>
	/// Recounted in Start from the seat types; only the values 2, 3 and 4 lead to a holder layout.
	/// </summary>
	private int numberOfActivePlayers	= 	2;
	/// <summary>
	/// leaderN is the seat currently animated as leader, 0 before any; setNewLeader is the latest
	/// seat found by findLeader and is what the timed invokeAnimation reads.
	/// </summary>
	private int leaderN;
	private int setNewLeader;
	/// <summary>
	/// Set on each animation pass: 1 picks the win clips, 2 the idle clips.
	/// </summary>
	private int randomAnimationN;

	/// <summary>
	/// Holder x positions: index 0 gives the four-seat row -5.6, -1.9, 1.9, 5.6; index 1 of the
	/// first three arrays gives the three-seat row -3.7, 0, 3.7; the two-seat row uses -1.9 and
	/// 1.9.
	/// </summary>
	private float[] player_1_posOnTheHolderX	=	{-5.6f, -3.7f, -1.9f};
	private float[] player_2_posOnTheHolderX	=	{-1.9f, 0f, 1.9f};
	private float[] player_3_posOnTheHolderX	=	{1.9f, 3.7f};
	private float[] player_4_posOnTheHolderX	=	{5.6f};

	/// <summary>
	/// Called with a seat number from 1 to 4; any other number updates no text and no stored total
	/// but still reruns the leader check.
	/// </summary>
	public void setNewPercent(int playerN){
		// Must run first so the seat's stored total is fresh before it is written to the text.
		calculatePercentForCustomPlayer(playerN); 

		if(playerN		==			1){
			Player_1_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		percentPlayer_1.ToString() + " %";
		}else if(playerN	==			2){
			Player_2_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		percentPlayer_2.ToString() + " %";
		}else if(playerN	==			3){
			Player_3_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		percentPlayer_3.ToString() + " %";
		}else if(playerN	==			4){
			Player_4_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		percentPlayer_4.ToString() + " %";
		}

		// On the first update for any seat, every holder whose seat is not NONE grows from the
		// 0.001 scale set in Start to full size over half a second with an overshooting ease.
		if(firstShowB){
			if(player_1_Activity != "NONE"){
				iTween.ScaleTo(Player_1_Holder_GO, iTween.Hash("x", 1f, "y", 1f, "time", 0.5, "easetype", "easeOutBack"));
			}
			
			if(player_2_Activity != "NONE"){
				iTween.ScaleTo(Player_2_Holder_GO, iTween.Hash("x", 1f, "y", 1f, "time", 0.5, "easetype", "easeOutBack"));
			}
			
			if(player_3_Activity != "NONE"){
				iTween.ScaleTo(Player_3_Holder_GO, iTween.Hash("x", 1f, "y", 1f, "time", 0.5, "easetype", "easeOutBack"));
			}
			
			if(player_4_Activity != "NONE"){
				iTween.ScaleTo(Player_4_Holder_GO, iTween.Hash("x", 1f, "y", 1f, "time", 0.5, "easetype", "easeOutBack"));
			}
			
			firstShowB		=		false;
		}
	}



	// Use this for initialization
	void Start () {
		// All holders and eye overlays start hidden; only the counted seats are switched back on
		// below.
		Player_1_Holder_GO.SetActive(false);
		Player_2_Holder_GO.SetActive(false);
		Player_3_Holder_GO.SetActive(false);
		Player_4_Holder_GO.SetActive(false);

		Player_1_Pawn_PlayerEyes_GO.SetActive(false);
		Player_2_Pawn_PlayerEyes_GO.SetActive(false);
		Player_3_Pawn_PlayerEyes_GO.SetActive(false);
		Player_4_Pawn_PlayerEyes_GO.SetActive(false);
		
		Player_1_Pawn_CPU_Eyes_GO.SetActive(false);
		Player_2_Pawn_CPU_Eyes_GO.SetActive(false);
		Player_3_Pawn_CPU_Eyes_GO.SetActive(false);
		Player_4_Pawn_CPU_Eyes_GO.SetActive(false);			

		// Near-zero scale keeps the active holders invisible until setNewPercent grows them.
		Player_1_Holder_GO.transform.localScale				=	new Vector2(0.001f, 0.001f);
		Player_2_Holder_GO.transform.localScale				=	new Vector2(0.001f, 0.001f);
		Player_3_Holder_GO.transform.localScale				=	new Vector2(0.001f, 0.001f);
		Player_4_Holder_GO.transform.localScale				=	new Vector2(0.001f, 0.001f);

		player_1_Activity										=	 PlayerPrefs.GetString("Player_1");
		player_2_Activity										=	 PlayerPrefs.GetString("Player_2");
		player_3_Activity										=	 PlayerPrefs.GetString("Player_3");
		player_4_Activity										=	 PlayerPrefs.GetString("Player_4");
		
		// Reset before counting so only the seats found below are included.
		numberOfActivePlayers									=	0;

		// For a counted seat the pawn clip and the matching eye clip are started and then stopped
		// at once, so the seat has its clip but stays still; the seat is counted and its holder
		// shown.
		if(player_1_Activity	==	"PLAYER" || player_1_Activity	==	"INTERNET"){
			Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
			Player_1_Pawn_PlayerEyes_GO.SetActive(true);
			Player_1_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
			Player_1_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_1_Holder_GO.SetActive(true);
		}else if(player_1_Activity	==	"COMPUTER"){
			Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
			Player_1_Pawn_CPU_Eyes_GO.SetActive(true);
			Player_1_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
			Player_1_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_1_Holder_GO.SetActive(true);
		}

		if(player_2_Activity	==	"PLAYER" || player_2_Activity	==	"INTERNET"){
			Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
			Player_2_Pawn_PlayerEyes_GO.SetActive(true);
			Player_2_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
			Player_2_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_2_Holder_GO.SetActive(true);
		}else if(player_2_Activity	==	"COMPUTER"){
			Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
			Player_2_Pawn_CPU_Eyes_GO.SetActive(true);
			Player_2_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
			Player_2_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_2_Holder_GO.SetActive(true);
		}

		if(player_3_Activity	==	"PLAYER" || player_3_Activity	==	"INTERNET"){
			Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
			Player_3_Pawn_PlayerEyes_GO.SetActive(true);
			Player_3_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
			Player_3_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_3_Holder_GO.SetActive(true);
		}else if(player_3_Activity	==	"COMPUTER"){
			Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
			Player_3_Pawn_CPU_Eyes_GO.SetActive(true);
			Player_3_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
			Player_3_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_3_Holder_GO.SetActive(true);
		}

		if(player_4_Activity	==	"PLAYER" || player_4_Activity	==	"INTERNET"){
			Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
			Player_4_Pawn_PlayerEyes_GO.SetActive(true);
			Player_4_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
			Player_4_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_4_Holder_GO.SetActive(true);
		}else if(player_4_Activity	==	"COMPUTER"){
			Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
			Player_4_Pawn_CPU_Eyes_GO.SetActive(true);
			Player_4_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
			Player_4_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

			numberOfActivePlayers								++;
			Player_4_Holder_GO.SetActive(true);
		}

		// Stops every pawn, including those of seats that were given no clip above.
		Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
		Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
		Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
		Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();


		// Every seat starts at 0 % until its first setNewPercent call.
		Player_1_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		"0 %";
		Player_2_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		"0 %";
		Player_3_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		"0 %";
		Player_4_TextData_GO.GetComponent<tk2dTextMesh>().text	   	=		"0 %";

		// All holders share the height of seat 2's holder; only x depends on the layout.
		posY	=	Player_2_Holder_GO.transform.position.y;

		// Two seats: the first non-NONE seat among 1 to 3 goes to -1.9 and each later non-NONE
		// seat to 1.9. For example, seats 2 and 4 take the second branch, with seat 2 at -1.9 and
		// seat 4 at 1.9.
		if(numberOfActivePlayers	==	2){
			if(player_1_Activity	!=	"NONE"){
				posX			=	player_2_posOnTheHolderX[0];
				Player_1_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[0];
				if(player_2_Activity	!=	"NONE"){
					Player_2_Holder_GO.transform.position			=			new Vector2(posX, posY);
				}
				if(player_3_Activity	!=	"NONE"){
					Player_3_Holder_GO.transform.position			=			new Vector2(posX, posY);
				}
				if(player_4_Activity	!=	"NONE"){
					Player_4_Holder_GO.transform.position			=			new Vector2(posX, posY);
				}
			}else if(player_2_Activity	!=	"NONE"){
				posX			=	player_2_posOnTheHolderX[0];
				Player_2_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[0];
				if(player_3_Activity	!=	"NONE"){
					Player_3_Holder_GO.transform.position			=			new Vector2(posX, posY);
				}
				if(player_4_Activity	!=	"NONE"){
					Player_4_Holder_GO.transform.position			=			new Vector2(posX, posY);
				}
			}else if(player_3_Activity	!=	"NONE"){
				posX			=	player_2_posOnTheHolderX[0];
				Player_3_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[0];
				if(player_4_Activity	!=	"NONE"){
					Player_4_Holder_GO.transform.position			=			new Vector2(posX, posY);
				}
			}
		}else if (numberOfActivePlayers	==	3){
			// Three seats: the first NONE seat found decides which three holders go left to right
			// at -3.7, 0 and 3.7; if no seat reads NONE, this stays 0 and no holder moves.
			int whichEleminated		=		0;

			if(player_1_Activity	==	"NONE"){
				whichEleminated		=		1;
			}else if(player_2_Activity	==	"NONE"){
				whichEleminated		=		2;
			}else if(player_3_Activity	==	"NONE"){
				whichEleminated		=		3;
			}else if(player_4_Activity	==	"NONE"){
				whichEleminated		=		4;
			}

			if(whichEleminated	==	1){
				posX			=	player_1_posOnTheHolderX[1];
				Player_2_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_2_posOnTheHolderX[1];
				Player_3_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[1];
				Player_4_Holder_GO.transform.position				=			new Vector2(posX, posY);				
			}else if(whichEleminated	==	2){
				posX			=	player_1_posOnTheHolderX[1];
				Player_1_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_2_posOnTheHolderX[1];
				Player_3_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[1];
				Player_4_Holder_GO.transform.position				=			new Vector2(posX, posY);					
			}else if(whichEleminated	==	3){
				posX			=	player_1_posOnTheHolderX[1];
				Player_1_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_2_posOnTheHolderX[1];
				Player_2_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[1];
				Player_4_Holder_GO.transform.position				=			new Vector2(posX, posY);	
	
			}else if(whichEleminated	==	4){
				posX			=	player_1_posOnTheHolderX[1];
				Player_1_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_2_posOnTheHolderX[1];
				Player_2_Holder_GO.transform.position				=			new Vector2(posX, posY);
				
				posX			=	player_3_posOnTheHolderX[1];
				Player_3_Holder_GO.transform.position				=			new Vector2(posX, posY);			
			}
			
		}else if (numberOfActivePlayers	==	4){
			// Four seats fill the whole row, one array per seat at index 0.
			posX			=	player_1_posOnTheHolderX[0];
			Player_1_Holder_GO.transform.position				=			new Vector2(posX, posY);
			
			posX			=	player_2_posOnTheHolderX[0];
			Player_2_Holder_GO.transform.position				=			new Vector2(posX, posY);
			
			posX			=	player_3_posOnTheHolderX[0];
			Player_3_Holder_GO.transform.position				=			new Vector2(posX, posY);
			
			posX			=	player_4_posOnTheHolderX[0];
			Player_4_Holder_GO.transform.position				=			new Vector2(posX, posY);

			// This holder was already shown when seat 4 was counted.
			Player_4_Holder_GO.SetActive(true);
		}

		// Fixed tint for each seat, with the pawn slightly different from its holder.
		Player_1_Pawn_GO.GetComponent<tk2dSprite>().color							=		new Color32(0, 255, 2, 255);
		Player_1_Holder_GO.GetComponent<tk2dSprite>().color							=		new Color32(156, 248, 67, 255);
		
		Player_2_Pawn_GO.GetComponent<tk2dSprite>().color							=		new Color32(255, 0, 255, 255);
		Player_2_Holder_GO.GetComponent<tk2dSprite>().color							=		new Color32(255, 131, 255, 255);
		
		Player_3_Pawn_GO.GetComponent<tk2dSprite>().color							=		new Color32(99, 234, 255, 255);
		Player_3_Holder_GO.GetComponent<tk2dSprite>().color							=		new Color32(71, 187, 255, 255);

		Player_4_Pawn_GO.GetComponent<tk2dSprite>().color							=		new Color32(255, 0, 0, 255);
		Player_4_Holder_GO.GetComponent<tk2dSprite>().color							=		new Color32(255, 72, 69, 255);	
	}


	
	// Update is called once per frame
	void Update () {}

	/// <summary>
	/// Turns one seat's four pawn positions into a total from 0 to 100. Each shifted position p
	/// scores p * 1.7858, or 100 when p is above 56; a quarter of that is kept, and the four
	/// quarters are summed and rounded. Example: reads of 27, -1, -1, -1 give 28 * 1.7858 =
	/// 50.0024, a quarter of that is 12.5006, and the total rounds to 13.
	/// </summary>
	private void calculatePercentForCustomPlayer(int playerN){
		percentOnThePawn_1										=		0;
		percentOnThePawn_2										=		0;
		percentOnThePawn_3										=		0;
		percentOnThePawn_4										=		0;
		
		// Only the requested seat's component is read; for any other number the positions keep
		// their values from the previous call.
		if(playerN	==		1){
			positionOnThePawn_1	=	Player_1_GO.GetComponent<Player_MovePawn>().positionOnThePawn_1	+	1;
			positionOnThePawn_2	=	Player_1_GO.GetComponent<Player_MovePawn>().positionOnThePawn_2	+	1;
			positionOnThePawn_3	=	Player_1_GO.GetComponent<Player_MovePawn>().positionOnThePawn_3	+	1;
			positionOnThePawn_4	=	Player_1_GO.GetComponent<Player_MovePawn>().positionOnThePawn_4	+	1;
		}else if(playerN	==		2){
			positionOnThePawn_1	=	Player_2_GO.GetComponent<Player_MovePawn>().positionOnThePawn_1	+	1;
			positionOnThePawn_2	=	Player_2_GO.GetComponent<Player_MovePawn>().positionOnThePawn_2	+	1;
			positionOnThePawn_3	=	Player_2_GO.GetComponent<Player_MovePawn>().positionOnThePawn_3	+	1;
			positionOnThePawn_4	=	Player_2_GO.GetComponent<Player_MovePawn>().positionOnThePawn_4	+	1;
		}else if(playerN	==		3){
			positionOnThePawn_1	=	Player_3_GO.GetComponent<Player_MovePawn>().positionOnThePawn_1	+	1;
			positionOnThePawn_2	=	Player_3_GO.GetComponent<Player_MovePawn>().positionOnThePawn_2	+	1;
			positionOnThePawn_3	=	Player_3_GO.GetComponent<Player_MovePawn>().positionOnThePawn_3	+	1;
			positionOnThePawn_4	=	Player_3_GO.GetComponent<Player_MovePawn>().positionOnThePawn_4	+	1;
		}else if(playerN	==		4){
			positionOnThePawn_1	=	Player_4_GO.GetComponent<Player_MovePawn>().positionOnThePawn_1	+	1;
			positionOnThePawn_2	=	Player_4_GO.GetComponent<Player_MovePawn>().positionOnThePawn_2	+	1;
			positionOnThePawn_3	=	Player_4_GO.GetComponent<Player_MovePawn>().positionOnThePawn_3	+	1;
			positionOnThePawn_4	=	Player_4_GO.GetComponent<Player_MovePawn>().positionOnThePawn_4	+	1;
		}
		
		
		// A shifted position of zero or less leaves this pawn's share at 0.
		if(positionOnThePawn_1	>	0){
			// A read of 56 or more is capped at 100; a read of 55 gives 56 * 1.7858 = 100.0048,
			// just over 100 before the quarter is taken.
			if(positionOnThePawn_1	>	allTile){
				percentOnThePawn_1							=		100;
			}else{
				percentOnThePawn_1							=		positionOnThePawn_1 * onPercentForOneMove * 100;
			}
			
			percentOnThePawn_1								=		percentOnThePawn_1 * percentforOnePawn_100;
		}
		
		if(positionOnThePawn_2	>	0){
			if(positionOnThePawn_2	>	allTile){
				percentOnThePawn_2							=		100;
			}else{
				percentOnThePawn_2							=		positionOnThePawn_2 * onPercentForOneMove * 100;
			}
			
			percentOnThePawn_2								=		percentOnThePawn_2 * percentforOnePawn_100;
		}
		
		if(positionOnThePawn_3	>	0){
			if(positionOnThePawn_3	>	allTile){
				percentOnThePawn_3							=		100;
			}else{
				percentOnThePawn_3							=		positionOnThePawn_3 * onPercentForOneMove * 100;
			}
			
			percentOnThePawn_3								=		percentOnThePawn_3 * percentforOnePawn_100;
		}
		
		
		if(positionOnThePawn_4	>	0){
			if(positionOnThePawn_4	>	allTile){
				percentOnThePawn_4							=		100;
			}else{
				percentOnThePawn_4							=		positionOnThePawn_4 * onPercentForOneMove * 100;
			}
			
			percentOnThePawn_4								=		percentOnThePawn_4 * percentforOnePawn_100;
		}
		
		// Four pawns at the end sum to about 100.005, which rounds to 100.
		percentPlayer										=		percentOnThePawn_1 + percentOnThePawn_2 + percentOnThePawn_3 + percentOnThePawn_4;
		// Mathf.Round sends a value ending in exactly .5 to the even integer.
		percentPlayer										=		Mathf.Round(percentPlayer);

		if(playerN	==		1){
			percentPlayer_1									=		percentPlayer;
		}else if(playerN	==		2){
			percentPlayer_2									=		percentPlayer;
		}else if(playerN	==		3){
			percentPlayer_3									=		percentPlayer;
		}else if(playerN	==		4){
			percentPlayer_4									=		percentPlayer;
		}
		
		// The leader is re-evaluated after every seat update.
		findLeader();
	}

	/// <summary>
	/// A seat leads only when its total is strictly greater than each of the other three; on any
	/// tie for the top, including all zeros at the start, nothing is called and the current leader
	/// animation carries on.
	/// </summary>
	private void findLeader(){
		if(percentPlayer_1 > percentPlayer_2 && percentPlayer_1 > percentPlayer_3 && percentPlayer_1 > percentPlayer_4){
			setNewLeader					=			1;
			invokeAnimation();
		}else if(percentPlayer_2 > percentPlayer_1 && percentPlayer_2 > percentPlayer_3 && percentPlayer_2 > percentPlayer_4){
			setNewLeader					=			2;			
			invokeAnimation();
		}else if(percentPlayer_3 > percentPlayer_1 && percentPlayer_3 > percentPlayer_2 && percentPlayer_3 > percentPlayer_4){
			setNewLeader					=			3;			
			invokeAnimation();
		}else if(percentPlayer_4 > percentPlayer_1 && percentPlayer_4 > percentPlayer_2 && percentPlayer_4 > percentPlayer_3){
			setNewLeader					=			4;
			invokeAnimation();
		}
	}
	
	/// <summary>
	/// Target of both direct calls and the five-second Invoke; it reads setNewLeader when it runs,
	/// so a delayed call uses the latest leader.
	/// </summary>
	private void invokeAnimation(){
		setLeaderAnimation(setNewLeader);
	}
	
	/// <summary>
	/// When the leader changes, the old leader's pawn and eyes are stopped and reset to frame 0;
	/// leaderN starts at 0, which matches no branch, so the first call skips the reset.
	/// </summary>
	private void setLeaderAnimation(int playerN){
		if(leaderN	!=	playerN){
			if(leaderN	==	1){
				Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				if(player_1_Activity	==	"PLAYER" || player_1_Activity	==	"INTERNET"){
					Player_1_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_1_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}else if(player_1_Activity	==	"COMPUTER"){
					Player_1_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_1_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}
			}else if(leaderN	==	2){
				Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				if(player_2_Activity	==	"PLAYER" || player_2_Activity	==	"INTERNET"){
					Player_2_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_2_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}else if(player_2_Activity	==	"COMPUTER"){
					Player_2_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_2_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}
			}else if(leaderN	==	3){
				Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				if(player_3_Activity	==	"PLAYER" || player_3_Activity	==	"INTERNET"){
					Player_3_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_3_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}else if(player_3_Activity	==	"COMPUTER"){
					Player_3_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_3_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}
			}else if(leaderN	==	4){
				Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				if(player_4_Activity	==	"PLAYER" || player_4_Activity	==	"INTERNET"){
					Player_4_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_4_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}else if(player_4_Activity	==	"COMPUTER"){
					Player_4_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
					Player_4_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				}
			}
		}
		
		// Drops any pending timer so only one five-second replay is ever scheduled, whether this
		// was reached directly or by the timer itself.
		CancelInvoke("invokeAnimation");
		
		// The integer Random.Range excludes its maximum, so this yields 1 or 2 with even odds.
		randomAnimationN		=				Random.Range(1,3);
		
		// The new leader's pawn and its eye overlay play matching clips; a seat of any other type
		// still becomes leaderN but gets no clip.
		if(playerN	==	1){
			leaderN										=		1;
			
			if(player_1_Activity	==	"PLAYER" || player_1_Activity	==	"INTERNET"){
				if(randomAnimationN	==	1){
					Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
					Player_1_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
				}else{
					Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
					Player_1_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
				}
			}else if(player_1_Activity	==	"COMPUTER"){
				if(randomAnimationN	==	1){
					Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
					Player_1_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
				}else{
					Player_1_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
					Player_1_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
				}
			}
		}else if(playerN	==	2){
			leaderN										=		2;
			
			if(player_2_Activity	==	"PLAYER" || player_2_Activity	==	"INTERNET"){
				if(randomAnimationN	==	1){
					Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
					Player_2_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
				}else{
					Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
					Player_2_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
				}
			}else if(player_2_Activity	==	"COMPUTER"){
				if(randomAnimationN	==	1){
					Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
					Player_2_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
				}else{
					Player_2_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
					Player_2_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
				}
			}
		}else if(playerN	==	3){
			leaderN										=		3;
			
			if(player_3_Activity	==	"PLAYER" || player_3_Activity	==	"INTERNET"){
				if(randomAnimationN	==	1){
					Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
					Player_3_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
				}else{
					Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
					Player_3_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
				}
			}else if(player_3_Activity	==	"COMPUTER"){
				if(randomAnimationN	==	1){
					Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
					Player_3_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
				}else{
					Player_3_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
					Player_3_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
				}
			}
		}else if(playerN	==	4){
			leaderN										=		4;
			
			if(player_4_Activity	==	"PLAYER" || player_4_Activity	==	"INTERNET"){
				if(randomAnimationN	==	1){
					Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
					Player_4_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
				}else{
					Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
					Player_4_Pawn_PlayerEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
				}
			}else if(player_4_Activity	==	"COMPUTER"){
				if(randomAnimationN	==	1){
					Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
					Player_4_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
				}else{
					Player_4_Pawn_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
					Player_4_Pawn_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
				}
			}
		}
		
		// Every five seconds the current leader replays a fresh random clip; because leaderN then
		// equals setNewLeader, no stop and reset is done.
		Invoke("invokeAnimation", 5);
	}
}
