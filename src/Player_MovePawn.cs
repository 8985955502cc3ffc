using UnityEngine;

/// <summary>
/// One seat of the game scene and its four pawns.
/// </summary>
public class Player_MovePawn : MonoBehaviour {
	
	public int positionOnThePawn_1 = -1;
	public int positionOnThePawn_2 = -1;
	public int positionOnThePawn_3 = -1;
	public int positionOnThePawn_4 = -1;
	
	public bool playerLeftTheGameB;
	
	public void activePawn(int pawnN){
	}
}
