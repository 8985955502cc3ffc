using UnityEngine;

/// <summary>
/// Empty stub, so no text is localized by this component.
/// </summary>
public class LocalizationManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
