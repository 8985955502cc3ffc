/*
 * Shows where one pawn could move. It tints marker tiles in the active player's color and places
 * them on each coordinate index the pawn would cross for a dice value. The end marker and a
 * clickable button go on the landing index. setTilePos must provide the coordinate arrays before
 * setNewPath draws anything. Pair every setNewPath with inActivePath, since drawing adds one
 * button subscription and hiding removes one. Pressing the button passes 3 to the active player's
 * Player_MovePawn.
 */
using UnityEngine;

public class Pawn_3_BlackPath : MonoBehaviour {
	/// <summary>
	/// These are read in order 1 to 4, and the first true one decides the tint and the press
	/// target. If all are false, nothing is recolored and a press has no effect.
	/// </summary>
	public bool Player_1_Active = false;
	public bool Player_2_Active = false;
	public bool Player_3_Active = false;
	public bool Player_4_Active = false;
	
	public  GameObject Tile_1_GO;
	public  GameObject Tile_2_GO;
	public  GameObject Tile_3_GO;
	public  GameObject Tile_4_GO;
	public  GameObject Tile_5_GO;
	public  GameObject Tile_Button_GO;
	public  GameObject Tile_End_GO;
	
	public GameObject Player_1_GO;
	public GameObject Player_2_GO;
	public GameObject Player_3_GO;
	public GameObject Player_4_GO;
	
	/// <summary>
	/// A value of -1 can only advance onto index 0, and only with a dice value of 6.
	/// </summary>
	private int positionOnThePawn;
	private int diceValue;
	
	/// <summary>
	/// Temporary coordinates, rewritten for each marker.
	/// </summary>
	private float posX;
	private float posY;
	/// <summary>
	/// Until setTilePos replaces these empty arrays, every indexed read throws
	/// IndexOutOfRangeException.
	/// </summary>
	private float[] activePosX = new float[]{};
	private float[] activePosY = new float[]{};
	
	/// <summary>
	/// Keeps the caller's array references, so the caller's later edits appear in the next preview.
	/// Both arrays need at least positionOnThePawn + diceValue + 1 entries.
	/// </summary>
	public void setTilePos(float[] activePosX_, float[] activePosY_){
		activePosX = activePosX_;
		activePosY = activePosY_;
	}
	
	/// <summary>
	/// Draws right away without clearing earlier markers; call inActivePath first for a clean
	/// board.
	/// </summary>
	public void setNewPath(int positionOnThePawn_, int diceValue_){
		positionOnThePawn = positionOnThePawn_;
		diceValue = diceValue_;
		activePath();
	}
	
	/// <summary>
	/// The handler is removed first so that no hidden button can still fire.
	/// </summary>
	public void inActivePath(){
		removeExEvents();
		Tile_1_GO.SetActive(false);
		Tile_2_GO.SetActive(false);
		Tile_3_GO.SetActive(false);
		Tile_4_GO.SetActive(false);
		
		Tile_5_GO.SetActive(false);
		Tile_Button_GO.SetActive(false);
		Tile_End_GO.SetActive(false);
	}
	
	/// <summary>
	/// Detaching a handler that was never attached is a no-op for a C# event.
	/// </summary>
	void Start () {
		inActivePath();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// All tiles but Tile_Button_GO take the tint.
	/// </summary>
	void setColors(){
		if(Player_1_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(143,234,0,255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(143,234,0,255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(143,234,0,255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(143,234,0,255);
			
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(143,234,0,255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(143,234,0,255);
		} else if(Player_2_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(255,0,255,255);
		} else if(Player_3_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(0,157,232,255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(0,157,232,255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(0,157,232,255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(0,157,232,255);
			
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(0,157,232,255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(0,157,232,255);
		} else if(Player_4_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(255,97,90,255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(255,97,90,255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(255,97,90,255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(255,97,90,255);
			
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(255,97,90,255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(255,97,90,255);
		}
	}
	
	/// <summary>
	/// Step k below the dice value gets Tile_k, and step k equal to it gets the end marker. For
	/// example, position 4 with dice 2 puts Tile_1 at index 5 and the end marker and button at 6.
	/// </summary>
	void activePath(){
		setColors();
		
		// Outside the 6 case, a pawn at -1 shows nothing but still gets the subscription below.
		if(positionOnThePawn == -1){
			if(diceValue == 6){
				posX = activePosX[0];
				posY = activePosY[0];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
		} else {
			// Both branches share index position + 1. Dice values of 1 or less end there.
			posX = activePosX[positionOnThePawn+1];
			posY = activePosY[positionOnThePawn+1];
			
			if(diceValue > 1){
				Tile_1_GO.transform.position = new Vector2(posX, posY); Tile_1_GO.SetActive(true);
			} else{
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
		}
		
		// Keeps the -1 case away from the higher indexes.
		if(positionOnThePawn>=0){
			if(diceValue > 2){
				posX = activePosX[positionOnThePawn+2];
				posY = activePosY[positionOnThePawn+2];
				
				Tile_2_GO.transform.position = new Vector2(posX, posY); Tile_2_GO.SetActive(true);
			} else if(diceValue == 2){
				posX = activePosX[positionOnThePawn+2];
				posY = activePosY[positionOnThePawn+2];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
			
			if(diceValue > 3){
				posX = activePosX[positionOnThePawn+3];
				posY = activePosY[positionOnThePawn+3];
				
				Tile_3_GO.transform.position = new Vector2(posX, posY); Tile_3_GO.SetActive(true);
			} else if(diceValue == 3){
				posX = activePosX[positionOnThePawn+3];
				posY = activePosY[positionOnThePawn+3];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
						
			if(diceValue > 4){
				posX = activePosX[positionOnThePawn+4];
				posY = activePosY[positionOnThePawn+4];
				
				Tile_4_GO.transform.position = new Vector2(posX, posY); Tile_4_GO.SetActive(true);
			} else if(diceValue == 4){
				posX = activePosX[positionOnThePawn+4];
				posY = activePosY[positionOnThePawn+4];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
			
			if(diceValue > 5){
				posX = activePosX[positionOnThePawn+5];
				posY = activePosY[positionOnThePawn+5];
				
				Tile_5_GO.transform.position = new Vector2(posX, posY); Tile_5_GO.SetActive(true);
			} else if(diceValue == 5){
				posX = activePosX[positionOnThePawn+5];
				posY = activePosY[positionOnThePawn+5];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
			
			// Dice values above 6 show Tile_1 to Tile_5 with no end marker.
			if(diceValue == 6){
				posX = activePosX[positionOnThePawn+6];
				posY = activePosY[positionOnThePawn+6];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
		}
		
		// One subscription per call. Repeated calls without inActivePath make one press invoke the
		// handler repeatedly.
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent += exButtonPressed;
	}
	
	/// <summary>
	/// Passes 3, the number in this class name, and ignores the source button.
	/// </summary>
	void exButtonPressed (tk2dButton source){
		if(Player_1_Active){
			Player_1_GO.GetComponent<Player_MovePawn>().activePawn(3);
		} else if(Player_2_Active){
			Player_2_GO.GetComponent<Player_MovePawn>().activePawn(3);
		} else if(Player_3_Active){
			Player_3_GO.GetComponent<Player_MovePawn>().activePawn(3);
		} else if(Player_4_Active){
			Player_4_GO.GetComponent<Player_MovePawn>().activePawn(3);
		}
	}
	
	/// <summary>
	/// Removes one subscription and leaves the tiles visible; inActivePath runs it before hiding.
	/// </summary>
	public void removeExEvents(){
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent -= exButtonPressed;
	}
}
