/*
 * Shows where a pawn can move for the current dice roll and lets the player pick that move. A
 * caller first gives the path's tile coordinates to setTilePos, then calls setNewPath with the
 * pawn's index on that path and the dice value. activePath tints the marker tiles for the active
 * player, places the in-between markers and an end marker with a button, and subscribes to that
 * button. Pressing it is forwarded to the active player's Player_MovePawn. inActivePath hides
 * every marker and unsubscribes, and Start calls it so nothing is shown at first.
 */
using UnityEngine;

public class Pawn_1_BlackPath : MonoBehaviour
{
	/// <summary>
	/// Only the first true flag, checked in order 1 to 4, is used, both for the tint and for
	/// choosing which player object gets the button press.
	/// </summary>
	public bool Player_1_Active, Player_2_Active, Player_3_Active, Player_4_Active;
	
	public GameObject Tile_1_GO, Tile_2_GO, Tile_3_GO, Tile_4_GO, Tile_5_GO;
	public GameObject Tile_Button_GO, Tile_End_GO;
	
	public GameObject Player_1_GO, Player_2_GO , Player_3_GO , Player_4_GO ;
	
	/// <summary>
	/// Index into activePosX/activePosY of the pawn's current tile; -1 means the pawn has not yet
	/// entered the path.
	/// </summary>
	private int positionOnThePawn;
	private int diceValue;
	private float posX;
	private float posY;
	
	/// <summary>
	/// Parallel arrays of world coordinates, one entry per tile along the path. They are empty
	/// until setTilePos is called, so activePath indexing them before that throws.
	/// </summary>
	private float[] activePosX = new float[] {};
	private float[] activePosY = new float[] {};
	
	public void setTilePos(float[] activePosX_, float[] activePosY_){
		activePosX = activePosX_;
		activePosY = activePosY_;
	}
	
	
	
	/// <summary>
	/// Does not hide markers from an earlier path; inActivePath is what clears old tiles and the
	/// earlier button subscription.
	/// </summary>
	public void setNewPath (int positionOnThePawn_1_, int diceValue_){
		positionOnThePawn = positionOnThePawn_1_;
		diceValue = diceValue_;
		activePath();
	}
	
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
	/// C# -= removes one matching subscription and does nothing if none is attached, so calling it
	/// while no path is shown is harmless.
	/// </summary>
	public void removeExEvents(){
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent -= exButtonPressed;
	}
	
	
	void Start () {
		inActivePath();
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Tile_Button_GO is never tinted, and if no flag is set the tiles keep whatever colors they
	/// had.
	/// </summary>
	private void setColors(){
		
		if(Player_1_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(143, 234, 0, 255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(143, 234, 0, 255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(143, 234, 0, 255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(143, 234, 0, 255);
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(143, 234, 0, 255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(143, 234, 0, 255);
		}else if(Player_2_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(255, 0, 255, 255);
		}else if(Player_3_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(0, 157, 232, 255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(0, 157, 232, 255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(0, 157, 232, 255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(0, 157, 232, 255);
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(0, 157, 232, 255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(0, 157, 232, 255);
		}else if(Player_4_Active){
			Tile_1_GO.GetComponent<tk2dSprite>().color = new Color32(255, 97, 90, 255);
			Tile_2_GO.GetComponent<tk2dSprite>().color = new Color32(255, 97, 90, 255);
			Tile_3_GO.GetComponent<tk2dSprite>().color = new Color32(255, 97, 90, 255);
			Tile_4_GO.GetComponent<tk2dSprite>().color = new Color32(255, 97, 90, 255);
			Tile_5_GO.GetComponent<tk2dSprite>().color = new Color32(255, 97, 90, 255);
			Tile_End_GO.GetComponent<tk2dSprite>().color = new Color32(255, 97, 90, 255);
		}
	}
	
	
	private void activePath(){
		setColors();
		// A pawn that is off the path only gets a target on a 6, which is placed on the first tile
		// at index 0. Any other value shows nothing, yet the button handler is still subscribed at
		// the end.
		if(positionOnThePawn == -1){
			if(diceValue == 6){
				posX = activePosX[0];
				posY = activePosY[0];
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
		}else{
			// 1
			posX = activePosX[positionOnThePawn+1];
			posY = activePosY[positionOnThePawn+1];
			// With a dice value of 1 the first step is itself the destination, so the end marker
			// and button go there instead of Tile_1.
			if(diceValue > 1){
				Tile_1_GO.transform.position = new Vector2(posX, posY);
				Tile_1_GO.SetActive(true);
			}else{
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
		}
		
		// Each step k from 2 to 6 places Tile_k when the dice value is greater than k and the end
		// marker when it equals k. For example, position 10 and dice 3 put Tile_1 on index 11,
		// Tile_2 on 12, and the end marker and button on 13. The arrays must therefore hold at
		// least position plus dice plus one entries.
		if(positionOnThePawn >= 0){
			// 2
			if(diceValue > 2){
				posX = activePosX[positionOnThePawn+2];
				posY = activePosY[positionOnThePawn+2];
				Tile_2_GO.transform.position = new Vector2(posX, posY);
				Tile_2_GO.SetActive(true);
			}else if(diceValue == 2){
				posX = activePosX[positionOnThePawn+2];
				posY = activePosY[positionOnThePawn+2];
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
			
			// 3
			if(diceValue > 3){
				posX = activePosX[positionOnThePawn+3];
				posY = activePosY[positionOnThePawn+3];
				Tile_3_GO.transform.position = new Vector2(posX, posY);
				Tile_3_GO.SetActive(true);
			}else if(diceValue == 3){
				posX = activePosX[positionOnThePawn+3];
				posY = activePosY[positionOnThePawn+3];
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
			
			// 4
			if(diceValue > 4){
				posX = activePosX[positionOnThePawn+4];
				posY = activePosY[positionOnThePawn+4];
				Tile_4_GO.transform.position = new Vector2(posX, posY);
				Tile_4_GO.SetActive(true);
			}else if(diceValue == 4){
				posX = activePosX[positionOnThePawn+4];
				posY = activePosY[positionOnThePawn+4];
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
			
			// 5
			if(diceValue > 5){
				posX = activePosX[positionOnThePawn+5];
				posY = activePosY[positionOnThePawn+5];
				Tile_5_GO.transform.position = new Vector2(posX, posY);
				Tile_5_GO.SetActive(true);
			}else if(diceValue == 5){
				posX = activePosX[positionOnThePawn+5];
				posY = activePosY[positionOnThePawn+5];
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
			
			// 6
			if(diceValue == 6){
				posX = activePosX[positionOnThePawn+6];
				posY = activePosY[positionOnThePawn+6];
				Tile_End_GO.transform.position = new Vector2(posX, posY);
				Tile_End_GO.SetActive(true);
				
				Tile_Button_GO.transform.position = new Vector2(posX, posY);
				Tile_Button_GO.SetActive(true);
			}
		}
		
		// Runs on every call, including the off-path case without a 6 where the button stays
		// hidden. Each call adds one subscription, and removeExEvents takes one away.
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent += exButtonPressed;
	}
	
	/// <summary>
	/// The source button is ignored, and 1 is always passed to activePawn on the active player's
	/// Player_MovePawn.
	/// </summary>
	private void exButtonPressed(tk2dButton source){
		if(Player_1_Active){
			Player_1_GO.GetComponent<Player_MovePawn>().activePawn(1);
		}else if(Player_2_Active){
			Player_2_GO.GetComponent<Player_MovePawn>().activePawn(1);
		}else if(Player_3_Active){
			Player_3_GO.GetComponent<Player_MovePawn>().activePawn(1);
		}else if(Player_4_Active){
			Player_4_GO.GetComponent<Player_MovePawn>().activePawn(1);
		}
	}
	
	
}
