using UnityEngine;

/// <summary>
/// Empty stub, so attaching it to an object changes nothing.
/// </summary>
public class AdManager : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
