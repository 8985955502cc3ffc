/*
 * Shows where one pawn can move after a dice roll and turns a click on the destination into a
 * move. Another component first hands over board coordinates through setTilePos, then calls
 * setNewPath with the pawn's board index and the dice value. activePath tints the markers for the
 * active player, places a marker on each square passed, and puts the end marker and button on the
 * landing square. Clicking that button asks the active player's Player_MovePawn to move.
 * inActivePath hides everything and unhooks the click handler.
 */
using UnityEngine;

public class Pawn_4_BlackPath : MonoBehaviour
{

	/// <summary>
	/// The active flags are read in order 1 to 4, and the first true one picks both the tint and
	/// the player to notify.
	/// </summary>
	public bool Player_1_Active;
	public bool Player_2_Active;
	public bool Player_3_Active;
	public bool Player_4_Active;

	/// <summary>
	/// Markers for the squares passed before the landing square; marker k sits k squares ahead.
	/// </summary>
	public GameObject Tile_1_GO;
	public GameObject Tile_2_GO;
	public GameObject Tile_3_GO;
	public GameObject Tile_4_GO;
	public GameObject Tile_5_GO;
	
	/// <summary>
	/// The clickable button and the end marker always share the landing square's position.
	/// </summary>
	public GameObject Tile_Button_GO;
	public GameObject Tile_End_GO;

	public GameObject Player_1_GO;
	public GameObject Player_2_GO;
	public GameObject Player_3_GO;
	public GameObject Player_4_GO;

	/// <summary>
	/// -1 means the pawn is not yet on the board; otherwise it is an index into the coordinate
	/// arrays.
	/// </summary>
	private int positionOnThePawn;
	private int diceValue;

	private float posX;
	private float posY;

	/// <summary>
	/// Parallel coordinate tables indexed by board square. They start empty, so setTilePos must run
	/// before setNewPath or any lookup throws.
	/// </summary>
	private float[] activePosX = new float[0];
	private float[] activePosY = new float[0];

	public void setTilePos (float[] activePosX_, float[] activePosY_)
	{
		activePosX = activePosX_;
		activePosY = activePosY_;
	}

	/// <summary>
	/// Stores the move and redraws at once; the arrays need at least positionOnThePawn + diceValue
	/// + 1 entries.
	/// </summary>
	public void setNewPath(int positionOnThePawn_, int diceValue_)
	{
		positionOnThePawn = positionOnThePawn_;
		diceValue = diceValue_;
		activePath ();	
	}

	/// <summary>
	/// Unhooks the click handler first, so a hidden button cannot trigger a move. It also hides the
	/// button, which setColors never tints.
	/// </summary>
	public void inActivePath()
	{
		removeExEvents ();
		Tile_1_GO.SetActive (false);
		Tile_2_GO.SetActive (false);
		Tile_3_GO.SetActive (false);
		Tile_4_GO.SetActive (false);
		Tile_5_GO.SetActive (false);
		Tile_Button_GO.SetActive (false);
		Tile_End_GO.SetActive (false);
	}

	// Use this for initialization
	void Start ()
	{
		// Hides all markers at startup. Removing the handler before it was ever added does nothing
		// in C#.
		inActivePath ();
	}
	
// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// If no active flag is set, the sprites keep their previous tint.
	/// </summary>
	void setColors()
	{
		if (Player_1_Active) {
			Tile_1_GO.GetComponent<tk2dSprite> ().color = new Color32 (143, 234, 0, 255);
			Tile_2_GO.GetComponent<tk2dSprite> ().color = new Color32 (143, 234, 0, 255);
			Tile_3_GO.GetComponent<tk2dSprite> ().color = new Color32 (143, 234, 0, 255);
			Tile_4_GO.GetComponent<tk2dSprite> ().color = new Color32 (143, 234, 0, 255);
			Tile_5_GO.GetComponent<tk2dSprite> ().color = new Color32 (143, 234, 0, 255);
			Tile_End_GO.GetComponent<tk2dSprite> ().color = new Color32 (143, 234, 0, 255);
		} else if (Player_2_Active) {
			Tile_1_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 0, 255, 255);
			Tile_2_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 0, 255, 255);
			Tile_3_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 0, 255, 255);
			Tile_4_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 0, 255, 255);
			Tile_5_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 0, 255, 255);
			Tile_End_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 0, 255, 255);
		} else if (Player_3_Active) {
			Tile_1_GO.GetComponent<tk2dSprite> ().color = new Color32 (0, 157, 232, 255);
			Tile_2_GO.GetComponent<tk2dSprite> ().color = new Color32 (0, 157, 232, 255);
			Tile_3_GO.GetComponent<tk2dSprite> ().color = new Color32 (0, 157, 232, 255);
			Tile_4_GO.GetComponent<tk2dSprite> ().color = new Color32 (0, 157, 232, 255);
			Tile_5_GO.GetComponent<tk2dSprite> ().color = new Color32 (0, 157, 232, 255);
			Tile_End_GO.GetComponent<tk2dSprite> ().color = new Color32 (0, 157, 232, 255);
		} else if (Player_4_Active) {
			Tile_1_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 97, 90, 255);
			Tile_2_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 97, 90, 255);
			Tile_3_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 97, 90, 255);
			Tile_4_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 97, 90, 255);
			Tile_5_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 97, 90, 255);
			Tile_End_GO.GetComponent<tk2dSprite> ().color = new Color32 (255, 97, 90, 255);
		}
	}

	void activePath()
	{
		setColors ();

		// A pawn off the board can only enter on a 6, landing at index 0. Any other roll shows
		// nothing, but the handler is still attached below.
		if (positionOnThePawn == -1) {
			if (diceValue == 6) {
				posX = activePosX [0];
				posY = activePosY [0];
				Tile_End_GO.transform.position = new Vector2 (posX, posY);
				Tile_End_GO.SetActive (true);
				Tile_Button_GO.transform.position = new Vector2 (posX, posY);
				Tile_Button_GO.SetActive (true);
			}
		} else {

		// Example: position 10 and dice 3 put markers 1 and 2 at indices 11 and 12, and the end
		// marker and button at 13. A dice value of 1 or less puts the end marker at index 11.
		posX = activePosX [positionOnThePawn + 1];
		posY = activePosY [positionOnThePawn + 1];
		if (diceValue > 1) {
			Tile_1_GO.transform.position = new Vector2 (posX, posY);
			Tile_1_GO.SetActive (true);
		} else {
			Tile_End_GO.transform.position = new Vector2 (posX, posY);
			Tile_End_GO.SetActive (true);
			Tile_Button_GO.transform.position = new Vector2 (posX, posY);
			Tile_Button_GO.SetActive (true);
		}
		}
		// Each step k either places marker k when the roll goes past it, or places the end marker
		// when the roll equals k. A roll above 6 shows markers 1 to 5 but no end marker.
		if (positionOnThePawn >= 0) {
			if (diceValue > 2) {
				posX = activePosX [positionOnThePawn + 2];
				posY = activePosY [positionOnThePawn + 2];
				Tile_2_GO.transform.position = new Vector2 (posX, posY);
				Tile_2_GO.SetActive (true);
			} else if (diceValue == 2) {
				posX = activePosX [positionOnThePawn + 2];
				posY = activePosY [positionOnThePawn + 2];
				Tile_End_GO.transform.position = new Vector2 (posX, posY);
				Tile_End_GO.SetActive (true);
				Tile_Button_GO.transform.position = new Vector2 (posX, posY);
				Tile_Button_GO.SetActive (true);
			}
			if (diceValue > 3) {
				posX = activePosX [positionOnThePawn + 3];
				posY = activePosY [positionOnThePawn + 3];
				Tile_3_GO.transform.position = new Vector2 (posX, posY);
				Tile_3_GO.SetActive (true);
			} else if (diceValue == 3) {
				posX = activePosX [positionOnThePawn + 3];
				posY = activePosY [positionOnThePawn + 3];
				Tile_End_GO.transform.position = new Vector2 (posX, posY);
				Tile_End_GO.SetActive (true);
				Tile_Button_GO.transform.position = new Vector2 (posX, posY);
				Tile_Button_GO.SetActive (true);
			}
			if (diceValue > 4) {
				posX = activePosX [positionOnThePawn + 4];
				posY = activePosY [positionOnThePawn + 4];
				Tile_4_GO.transform.position = new Vector2 (posX, posY);
				Tile_4_GO.SetActive (true);
			} else if (diceValue == 4) {
				posX = activePosX [positionOnThePawn + 4];
				posY = activePosY [positionOnThePawn + 4];
				Tile_End_GO.transform.position = new Vector2 (posX, posY);
				Tile_End_GO.SetActive (true);
				Tile_Button_GO.transform.position = new Vector2 (posX, posY);
				Tile_Button_GO.SetActive (true);
			}
			if (diceValue > 5) {
				posX = activePosX [positionOnThePawn + 5];
				posY = activePosY [positionOnThePawn + 5];
				Tile_5_GO.transform.position = new Vector2 (posX, posY);
				Tile_5_GO.SetActive (true);
			} else if (diceValue == 5) {
				posX = activePosX [positionOnThePawn + 5];
				posY = activePosY [positionOnThePawn + 5];
				Tile_End_GO.transform.position = new Vector2 (posX, posY);
				Tile_End_GO.SetActive (true);
				Tile_Button_GO.transform.position = new Vector2 (posX, posY);
				Tile_Button_GO.SetActive (true);
			}
			if (diceValue == 6) {
				posX = activePosX [positionOnThePawn + 6];
				posY = activePosY [positionOnThePawn + 6];
				Tile_End_GO.transform.position = new Vector2 (posX, posY);
				Tile_End_GO.SetActive (true);
				Tile_Button_GO.transform.position = new Vector2 (posX, posY);
				Tile_Button_GO.SetActive (true);
			}
		}

		// Each activePath call adds one subscription, which removeExEvents takes away again.
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent += exButtonPressed;

	}

	/// <summary>
	/// The source argument is ignored. This component always passes 4 to activePawn for the first
	/// active player.
	/// </summary>
	void exButtonPressed(tk2dButton source) 
	{
		if (Player_1_Active) {
			Player_1_GO.GetComponent<Player_MovePawn> ().activePawn (4);
		} else 	if (Player_2_Active) {
			Player_2_GO.GetComponent<Player_MovePawn> ().activePawn (4);
		} else 	if (Player_3_Active) {
			Player_3_GO.GetComponent<Player_MovePawn> ().activePawn (4);
		} else if (Player_4_Active) {
			Player_4_GO.GetComponent<Player_MovePawn> ().activePawn (4);
		}
	}

	public void removeExEvents()
	{
		Tile_Button_GO.GetComponent<tk2dButton>().ButtonPressedEvent -= exButtonPressed;
	}

}
