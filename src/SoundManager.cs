using UnityEngine;

/// <summary>
/// Empty stub, so no sound is played or managed here.
/// </summary>
public class SoundManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
