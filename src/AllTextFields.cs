/*
 * Sets the scale, position and text of a fixed set of tk2dTextMesh labels for the current
 * language. Start first changes the scale and local position of some labels according to the
 * Language flags. It then fills each label from Language.GetDataS by key and calls Commit on each
 * so the tk2d meshes rebuild. setNewText runs the same sequence again, so a language change at
 * runtime refreshes the labels in place. A label that no language block touches keeps its previous
 * scale and position.
 */
using UnityEngine;

public class AllTextFields : MonoBehaviour {
	
	/// <summary>
	/// Each of these fields that Start uses is dereferenced with no null check, so one unassigned
	/// reference throws and stops the rest of the refresh.
	/// </summary>
	public GameObject LogoTitleTxt_GO;
	public GameObject LogoDescText_GO;
	public GameObject SingleTitle_GO;
	public GameObject MultiplayerTitle_GO;
	public GameObject SingleData_GO;
	public GameObject MultiplayerData_GO;
	public GameObject mmMultiplayerTitle_GO;
	public GameObject mmSingleTip_GO;
	public GameObject mmMultiplayerTip_GO;
	public GameObject HelpTitle_GO;
	public GameObject HelpData_GO;
	public GameObject HelpVersion_GO;	
	public GameObject Player_1_Txt_GO;
	public GameObject Player_2_Txt_GO;
	public GameObject Player_3_Txt_GO;
	public GameObject Player_4_Txt_GO;
	public GameObject StatusPlayer_1_GO;
	public GameObject StatusPlayer_2_GO;
	public GameObject StatusPlayer_3_GO;
	public GameObject StatusPlayer_4_GO;
	public GameObject BackButton_GO;
	public GameObject exitData_GO;
	
	
	public GameObject LanguageDE_Bold_GO;
	public GameObject LanguageDE_Normal_GO;

	/// <summary>
	/// Calls Start directly, so Unity's first call and this call run identical code; call it after
	/// the Language flags change.
	/// </summary>
	public void setNewText() {
		Start();
	}
	
	void Start() {
		// EN and DE form one else-if chain, but RU and BG are separate ifs, so if several flags
		// were true the later block's values would win; if none is true, only the text below
		// changes.
		if (Language.EN){ // English
			LogoDescText_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0.0f, -0.67f);
			LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.35f, 0.3f, 1.0f);
			
			SingleTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 1.0f);
			SingleData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.15f, 0.15f, 1.0f);
			MultiplayerTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 1.0f);
			MultiplayerData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.14f, 0.14f, 1.0f);
			
			// Assigning a Vector2 to localPosition sets z to 0.
			SingleData_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(1.83f, 0.31f);
			
		}
		else if (Language.DE){ // German
			LogoDescText_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0.0f, -0.67f);
			LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.35f, 0.3f, 1.0f);
			// exitData's scale is set only for DE, so other languages keep whatever scale it
			// already had.
			exitData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.25f, 0.25f, 1.0f);
			SingleTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.43f, 0.43f, 1.0f);
			SingleData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.15f, 0.15f, 1.0f);
			MultiplayerTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 1.0f);
			MultiplayerData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.14f, 0.14f, 1.0f);
			
			SingleData_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(1.83f, 0.31f);
		}
		
		if (Language.RU) { // Russian
			
			// Only RU and BG set LogoTitleTxt; after switching from either to EN or DE, its 0.6
			// scale and y 1.1 position remain.
			LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 1.0f);
			LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0.0f, 1.1f);
			
			LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.3f, 0.3f, 1.0f);
			LogoDescText_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0.0f, -0.5f);
			
			SingleTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.33f, 0.33f, 1.0f);
			SingleData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.13f, 0.13f, 1.0f);
			MultiplayerTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 1.0f);
			MultiplayerData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.13f, 0.13f, 1.0f);
			
			SingleData_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(1.83f, 0.31f);
				
		}
		if (Language.BG) { // Bulgarian
			
			LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 1.0f);
			LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0.0f, 1.1f);
			
			LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.3f, 0.3f, 1.0f);
			LogoDescText_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0.0f, -0.5f);
			
			SingleTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.33f, 0.33f, 1.0f);
			// BG scales SingleData narrower than it is tall (0.09 by 0.13) and places it at y 0.50
			// instead of the 0.31 the other languages use.
			SingleData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.09f, 0.13f, 1.0f);
			MultiplayerTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.35f, 0.35f, 1.0f);
			MultiplayerData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.13f, 0.13f, 1.0f);
			
			SingleData_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(1.83f, 0.50f);
			
			// HelpData's scale changes only for BG; other languages leave it as it was.
			HelpData_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.20f, 0.195f, 1.0f);
				
		}
		
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("LogoTitleTxt");
		LogoDescText_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("LogoDescText");
		SingleTitle_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("SingleTitle");
		MultiplayerTitle_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("MultiplayerTitle");
		SingleData_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("SingleData");
		MultiplayerData_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("MultiplayerData");
		mmMultiplayerTitle_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("mmMultiplayerTitle");
		mmSingleTip_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("mmSingleTip");
		mmMultiplayerTip_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("mmMultiplayerTip");
		HelpTitle_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("HelpTitle");
		// In the stored help text, each "/////" becomes a newline before display.
		HelpData_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("HelpData").Replace("/////", "\n");
		// The literal "1.0" is appended straight after the looked-up text, with no separator added
		// here.
		HelpVersion_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("HelpVersion")+"1.0";
		BackButton_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("mmBackButton");
		exitData_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS("exitData");
		
		// Commit rebuilds each tk2d mesh so the new text and scale set above are shown.
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().Commit();
		LogoDescText_GO.GetComponent<tk2dTextMesh>().Commit();
		SingleTitle_GO.GetComponent<tk2dTextMesh>().Commit();
		MultiplayerTitle_GO.GetComponent<tk2dTextMesh>().Commit();
		SingleData_GO.GetComponent<tk2dTextMesh>().Commit();
		MultiplayerData_GO.GetComponent<tk2dTextMesh>().Commit();
		mmMultiplayerTitle_GO.GetComponent<tk2dTextMesh>().Commit();
		mmSingleTip_GO.GetComponent<tk2dTextMesh>().Commit();
		mmMultiplayerTip_GO.GetComponent<tk2dTextMesh>().Commit();
		HelpTitle_GO.GetComponent<tk2dTextMesh>().Commit();
		HelpData_GO.GetComponent<tk2dTextMesh>().Commit();
		BackButton_GO.GetComponent<tk2dTextMesh>().Commit();
		HelpVersion_GO.GetComponent<tk2dTextMesh>().Commit();
		exitData_GO.GetComponent<tk2dTextMesh>().Commit();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
