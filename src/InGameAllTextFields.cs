/*
 * Localizes the in-game text meshes once at Start. Flags on Language choose scales and positions
 * for some meshes, then four meshes get their strings from Language.GetDataS. Seven meshes are
 * then committed so the new layout and text are rebuilt.
 */
using UnityEngine;

public class InGameAllTextFields : MonoBehaviour {

	public GameObject LogoTitleTxt_GO, LogoDescText_GO, inGameRollBonus_GO, inGamePlayerLeftGame_GO, resultTitle_GO;
	public GameObject resultWin_GO;
	public GameObject Player_Name_Txt_GO;
	public GameObject Player_1_Txt_GO, Player_2_Txt_GO, Player_3_Txt_GO, Player_4_Txt_GO, BonusText_GO;
	
	public GameObject LanguageDE_Bold_GO, LanguageDE_Normal_GO;
	
	/// <summary>
	/// Scale and position changes run before any text is assigned, and every Commit comes last, so
	/// each mesh is rebuilt once with both its new text and its new layout.
	/// </summary>
	void Start () {
		
		if(Language.EN){
			LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.35f, 0.3f, 1);
		}else if(Language.DE){
			LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.35f, 0.3f, 1);
			inGamePlayerLeftGame_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.27f, 0.27f, 1);
		}
		
		// RU and BG are separate ifs, not part of the EN/DE chain, so their adjustments are
		// applied on top of an EN or DE one if more than one flag is set.
		if(Language.RU){
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 1);
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0, 0.87f);

		LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.3f, 0.3f, 1);
		LogoDescText_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0, -0.73f);
		
		inGameRollBonus_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.33f, 0.33f, 1);
		Player_Name_Txt_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.25f, 0.25f, 1);
		resultTitle_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.23f, 0.23f, 1);
		}
		
		if(Language.BG){
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 1);
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0, 0.87f);

		LogoDescText_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.3f, 0.3f, 1);
		LogoDescText_GO.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector2(0, -0.73f);
		
		inGameRollBonus_GO.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 1);
		}
		
		// Only these four meshes receive localized strings here; the other committed meshes keep
		// the text they already had.
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS ("LogoTitleTxt");
		LogoDescText_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS ("LogoDescText");
		inGameRollBonus_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS ("inGameRollBonus");
		resultWin_GO.GetComponent<tk2dTextMesh>().text = Language.GetDataS ("resultWin");
		
		// A tk2dTextMesh shows no change to text or scale until Commit rebuilds it, which is why
		// the three meshes that may only have been rescaled above are committed too.
		LogoTitleTxt_GO.GetComponent<tk2dTextMesh>().Commit();
		LogoDescText_GO.GetComponent<tk2dTextMesh>().Commit();
		inGameRollBonus_GO.GetComponent<tk2dTextMesh>().Commit();
		resultWin_GO.GetComponent<tk2dTextMesh>().Commit();
		inGamePlayerLeftGame_GO.GetComponent<tk2dTextMesh>().Commit();
		Player_Name_Txt_GO.GetComponent<tk2dTextMesh>().Commit();
		resultTitle_GO.GetComponent<tk2dTextMesh>().Commit();
	
	}
	
	void Update () {
	
	}
}
