using UnityEngine;

/// <summary>
/// Holds references and button positions, but Start and Update are empty.
/// </summary>
public class Button : MonoBehaviour {
	
	public GameObject MainScreen_GO;
	public GameObject Button_GO;
	
	float beginPosOnButtonX;
	float endPosOnButtonX;
	float beginPosOnButtonY;
	float endPosOnButtonY;
	
	// Use this for initialization

	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
