using UnityEngine;

/// <summary>
/// Empty stub, and both Start and Update do nothing.
/// </summary>
public class GamaManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
