/*
 * Previews a move for one pawn. Given the pawn's index on a path of tile coordinates and a dice
 * value, it tints the marker tiles with the active player's color. It then puts a step marker on
 * each index the pawn passes, and the end marker plus a button on the landing index. Supply the
 * coordinates through setTilePos before calling setNewPath. Call inActivePath between previews,
 * because each setNewPath subscribes the button handler once and inActivePath removes one
 * subscription. A press passes 2 to the active player's Player_MovePawn.
 */
using UnityEngine;

public class Pawn_2_BlackPath : MonoBehaviour {
	/// <summary>
	/// The first true flag, checked from 1 to 4, chooses both the tint and which player object gets
	/// the press. With none set, colors stay as they were and presses do nothing.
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
	/// Index into the coordinate arrays. activePath treats -1 specially: only a 6 moves it onto
	/// index 0.
	/// </summary>
	private int positionOnThePawn;
	private int diceValue;
	
	/// <summary>
	/// Scratch values, overwritten for every tile placed.
	/// </summary>
	private float posX;
	private float posY;
	/// <summary>
	/// These start empty, so any indexed read in activePath throws IndexOutOfRangeException until
	/// setTilePos runs.
	/// </summary>
	private float[] activePosX = new float[]{};
	private float[] activePosY = new float[]{};
	
	/// <summary>
	/// Stores references to the caller's arrays, not copies. The two arrays are parallel and must
	/// reach index positionOnThePawn + diceValue.
	/// </summary>
	public void setTilePos(float[] activePosX_, float[] activePosY_){
		activePosX = activePosX_;
		activePosY = activePosY_;
	}
	
	/// <summary>
	/// Tiles shown by an earlier preview are not hidden here.
	/// </summary>
	public void setNewPath(int positionOnThePawn_, int diceValue_){
		positionOnThePawn = positionOnThePawn_;
		diceValue = diceValue_;
		activePath();
	}
	
	/// <summary>
	/// Unsubscribes before hiding, so a hidden button cannot still trigger exButtonPressed.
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
	/// Removing a handler that was never added does nothing, so the first call only hides the
	/// tiles.
	/// </summary>
	void Start () {
		inActivePath();
	}
	
	/// <summary>
	/// Tile_Button_GO keeps its own color.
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
	
	void Update () {
	
	}
	
	/// <summary>
	/// For example, position 10 with dice 4 puts Tile_1 at index 11, Tile_2 at 12 and Tile_3 at 13,
	/// and the end marker and button at 14. Tile_4 and Tile_5 are untouched.
	/// </summary>
	void activePath(){
		setColors();
		
		// For values other than 6 nothing is placed here, yet the handler is still subscribed at
		// the end.
		if(positionOnThePawn == -1){
			if(diceValue == 6){
				posX = activePosX[0];
				posY = activePosY[0];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
		} else {
			// Index position + 1 is read before the dice check because both branches use it. A
			// value of 1 or less puts the end marker there.
			posX = activePosX[positionOnThePawn+1];
			posY = activePosY[positionOnThePawn+1];
			
			if(diceValue > 1){
				Tile_1_GO.transform.position = new Vector2(posX, posY); Tile_1_GO.SetActive(true);
			} else{
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
		}
		
		// This guard stops the -1 case from reading indexes position + 2 to + 6.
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
			
			// Only a 6 reaches position + 6. A larger value places Tile_1 to Tile_5 and no end
			// marker.
			if(diceValue == 6){
				posX = activePosX[positionOnThePawn+6];
				posY = activePosY[positionOnThePawn+6];
				
				Tile_End_GO.transform.position = new Vector2(posX, posY);	Tile_End_GO.SetActive(true);
				Tile_Button_GO.transform.position = new Vector2(posX, posY);	Tile_Button_GO.SetActive(true);
			}
		}
		
		// Each call stacks one more subscription, so without inActivePath between calls one press
		// runs the handler several times.
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent += exButtonPressed;
	}
	
	/// <summary>
	/// Passes 2, the number in this class name. The source argument is unused.
	/// </summary>
	void exButtonPressed (tk2dButton source){
		if(Player_1_Active){
			Player_1_GO.GetComponent<Player_MovePawn>().activePawn(2);
		} else if(Player_2_Active){
			Player_2_GO.GetComponent<Player_MovePawn>().activePawn(2);
		} else if(Player_3_Active){
			Player_3_GO.GetComponent<Player_MovePawn>().activePawn(2);
		} else if(Player_4_Active){
			Player_4_GO.GetComponent<Player_MovePawn>().activePawn(2);
		}
	}
	
	/// <summary>
	/// Detaches one subscription without hiding anything. inActivePath calls it first.
	/// </summary>
	public void removeExEvents(){
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent -= exButtonPressed;
	}
}
