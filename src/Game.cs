using UnityEngine;

/// <summary>
/// Runs the game scene.
/// </summary>
public class Game : MonoBehaviour {
	
	public bool multiplayerB;
	
	public void removePhotonEvents(){
	}
	
	public void addEventsFromPauseScreen(){
	}
}
