/*
 * Drives the sprite animations of four pawn characters, each made of a body object and a separate
 * eyes object. It picks player-style or CPU-style clips from one activity string, read from
 * PlayerPrefs under the key of the first active player flag. Two loops reschedule themselves
 * through Unity's Invoke: an idle loop gives one random pawn a win or idle clip every 3 seconds,
 * and a win loop replays the move clip on one random pawn every second. MovePawn cancels the idle
 * loop and lifts the moving pawn above the others. StopPawnAnimation with its flag set lowers that
 * pawn again and restarts the idle loop. ShowPlayers reveals and scales up all pawns before
 * starting the idle loop, and activeWinAnimation swaps the idle loop for the win loop.
 */
using UnityEngine;

/// <summary>
/// Methods that take a pawn number act only on pawns 1 to 4. Any other number skips every per-pawn
/// branch, but the steps around those branches still run, such as cancelling or restarting the idle
/// loop.
/// </summary>
public class PawnsAnimation : MonoBehaviour {

/** Player pawn on the board **/

	public bool Player_1_Active;
	public bool Player_2_Active;
	public bool Player_3_Active;
	public bool Player_4_Active;

/** Player pawn character assigned in the inspector **/

	public GameObject Pawn_1_Character_GO;
	public GameObject Pawn_2_Character_GO;
	public GameObject Pawn_3_Character_GO;
	public GameObject Pawn_4_Character_GO;

/** Player pawn character eyes assigned in the inspector **/

	public GameObject Pawn_1_CharacterEyes_GO;
	public GameObject Pawn_2_CharacterEyes_GO;
	public GameObject Pawn_3_CharacterEyes_GO;
	public GameObject Pawn_4_CharacterEyes_GO;

	/** Hold the player type based on the Player Prefs data **/

	private string player_1_Activity;
	private string player_2_Activity;
	private string player_3_Activity;
	private string player_4_Activity;

	/// <summary>
	/// Holds the flag last passed to setPlayerActivitySettings. When it is true, the idle and win
	/// loops use player-style clips whatever player_Activity says. Inside MovePawn this field is
	/// hidden by the parameter of the same name, so that method reads its argument instead.
	/// </summary>
	private bool playerLeftTheGameB;

	/// <summary>
	/// One activity string is shared by all four pawns, and the code compares it with "PLAYER",
	/// "INTERNET", "COMPUTER" and "NONE". It is assigned only when at least one Player_N_Active
	/// flag is true. Otherwise it keeps its previous value, which is null before the first
	/// assignment.
	/// </summary>
	private string player_Activity;

/** Position on Y axe, hold the value of positon on Y axe of the Player pawn **/

	private float posY;

	/// <summary>
	/// Pawn number chosen by the idle and win loops. Random.Range with int arguments excludes the
	/// upper bound, so Range(1,5) yields 1, 2, 3 or 4.
	/// </summary>
	private int randomPawn;

	/// <summary>
	/// Drawn by the idle loop only, and either 1 or 2. A value of 1 selects the win clip and 2 the
	/// idle clip, so each is chosen about half the time; the win loop never redraws it.
	/// </summary>
	private int randomAnimationN;

	/// <summary>
	/// Plays the move clip on one pawn and draws that pawn above the others, choosing the clip
	/// family from player_Activity and from the parameter.
	/// </summary>
	public void MovePawn (int pawnN, bool playerLeftTheGameB) {	
		// The idle loop is cancelled first because its next cycle could replace this move clip on
		// the same pawn. It stays off until StopPawnAnimation runs with its flag set, ShowPlayers
		// runs, or startAnimation is called again.
		CancelInvoke("startAnimation");
		StopPawnAnimation(pawnN, false);			
		// Sorting orders 9 and 10 draw the moving pawn over pawns resting at 4 and 5.
		setPawnOnTop(pawnN);
		if(pawnN == 1) {	
			// A true argument forces player clips even when the activity is COMPUTER. With a false
			// argument, any activity other than PLAYER, INTERNET or COMPUTER plays nothing, so the
			// pawn stays stopped on frame 0 of its previous clip.
			if(player_Activity == "PLAYER" || player_Activity == "INTERNET" || playerLeftTheGameB) {
				Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
				Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			}else if (player_Activity == "COMPUTER") {
				Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
				Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			}
		}else if(pawnN == 2) {	
			if(player_Activity == "PLAYER" || player_Activity == "INTERNET" || playerLeftTheGameB) {
				Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
				Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			}else if (player_Activity == "COMPUTER") {
				Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
				Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			}
		}else if(pawnN == 3){	
			if(player_Activity == "PLAYER" || player_Activity == "INTERNET" || playerLeftTheGameB) {
				Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
				Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			}else if (player_Activity == "COMPUTER") {
				Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
				Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			}
		}else if(pawnN == 4) {	
			if(player_Activity == "PLAYER" || player_Activity == "INTERNET" || playerLeftTheGameB) {
				Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
				Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			}else if (player_Activity == "COMPUTER") {
				Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
				Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			}
		}
	}

	/// <summary>
	/// Halts the body and eyes animators of one pawn and rewinds both to frame 0. When
	/// PlayeIdleAnimB is true, it also returns the pawn to sorting orders 4 and 5 and calls
	/// startAnimation directly. That call animates a random pawn at once and schedules the next
	/// cycle 3 seconds later.
	/// </summary>
	public void StopPawnAnimation(int pawnN, bool PlayeIdleAnimB) {
		if(pawnN == 1) {	
			Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
		}else if(pawnN == 2) {	
			Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
		}else if(pawnN == 3){	
			Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
		}else if(pawnN == 4) {	
			Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
		}

		if(PlayeIdleAnimB) {
			setPawnToNormal(pawnN);
			startAnimation();
		}	
	}

	/** Stop all characters, set the player settings **/

	public void activeCustomAnimations(bool playerLeftTheGameB_) {
		// The activity is refreshed before the pawns are stopped. Unlike activeWinAnimation, this
		// method does not cancel the idle loop, so a pending cycle will still start a clip on a
		// random pawn.
		setPlayerActivitySettings(playerLeftTheGameB_);
		StopPawnAnimation(1,false);
		StopPawnAnimation(2,false);
		StopPawnAnimation(3,false);
		StopPawnAnimation(4,false);
	}

	/** Activate the winning animation in the character  **/

	public void activeWinAnimation(bool playerLeftTheGameB_) {
		// Cancelling the idle loop stops its 3-second cycles from overwriting the win loop's
		// clips. The win loop then runs every second, and nothing in this class cancels it.
		CancelInvoke("startAnimation");
		setPlayerActivitySettings(playerLeftTheGameB_);
		StopPawnAnimation(1,false);
		StopPawnAnimation(2,false);
		StopPawnAnimation(3,false);
		StopPawnAnimation(4,false);
		startWinAnimation();
	}

	/** Set Player Activity Setting **/

	private void setPlayerActivitySettings(bool playerLeftTheGameB_) {
		// The flag is stored first so that both loops see it. The key read belongs to the first
		// true flag, checked in order 1 to 4, so the lowest-numbered active player wins when
		// several flags are true. If no flag is true, player_Activity keeps its old value.
		playerLeftTheGameB = playerLeftTheGameB_;
		if(Player_1_Active ) {
			player_Activity = PlayerPrefs.GetString("Player_1");
		}
		else if(Player_2_Active ) {
			player_Activity = PlayerPrefs.GetString("Player_2");
		}
		else if(Player_3_Active ) {
			player_Activity = PlayerPrefs.GetString("Player_3");
		}
		else if(Player_4_Active ) {
			player_Activity = PlayerPrefs.GetString("Player_4");
		}
	}

	/** Play / Stop the character based on it's activity on the start **/

	public void setActiveInActivePlayer () {
		// Sets the starting look of all four pawns from the activity, after passing false to clear
		// any earlier player-left flag. PLAYER and INTERNET select the player move clips and
		// COMPUTER the CPU move clips. The stop block below then halts each of those clips.
		setPlayerActivitySettings(false);
		if(player_Activity == "PLAYER") {
			Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
		}else if(player_Activity == "INTERNET") {
			Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
		}else if(player_Activity == "COMPUTER") {	
			Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
			Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
			Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
			Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
		}else {	
			// Any other activity, including NONE, null or an unexpected string, deactivates all
			// eight objects; ShowPlayers turns them back on.
			Pawn_1_Character_GO.SetActive (false);
			Pawn_2_Character_GO.SetActive (false);
			Pawn_3_Character_GO.SetActive (false);
			Pawn_4_Character_GO.SetActive (false);
			Pawn_1_CharacterEyes_GO.SetActive (false);
			Pawn_2_CharacterEyes_GO.SetActive (false);
			Pawn_3_CharacterEyes_GO.SetActive (false);
			Pawn_4_CharacterEyes_GO.SetActive (false);
		}
		// This block runs after the Play calls above, so for the three known activities the
		// animators end up stopped. A value that is neither a known activity nor NONE hides the
		// objects and also stops their animators.
		if(player_Activity != "NONE") {
			Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
		}
	}

	/** Show the players **/

	public void ShowPlayers() {

		// Activates all eight objects, undoing the hide done by setActiveInActivePlayer for
		// unknown activities.
		Pawn_1_Character_GO.SetActive(true);
		Pawn_2_Character_GO.SetActive(true);
		Pawn_3_Character_GO.SetActive (true);
		Pawn_4_Character_GO.SetActive (true);
		Pawn_1_CharacterEyes_GO.SetActive (true);
		Pawn_2_CharacterEyes_GO.SetActive (true);
		Pawn_3_CharacterEyes_GO.SetActive (true);
		Pawn_4_CharacterEyes_GO.SetActive (true);
	
	// Tweens the x and y scale to 1 over 0.6 seconds. easeOutBack overshoots slightly past 1
	// before settling. The z scale is not in the hash, so it is left unchanged.
	iTween.ScaleTo(Pawn_1_Character_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_2_Character_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_3_Character_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_4_Character_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_1_CharacterEyes_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_2_CharacterEyes_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_3_CharacterEyes_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	iTween.ScaleTo(Pawn_4_CharacterEyes_GO, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.6f, "easetype", "easeOutBack"));
	
	// Starts the idle loop: its first cycle runs now and the next one 3 seconds later.
	startAnimation();

	}

	/// <summary>
	/// Reads the activity at scene start using the same first-active-flag rule as
	/// setPlayerActivitySettings. It leaves playerLeftTheGameB at its default of false.
	/// </summary>
	void Start () {
	if(Player_1_Active ) {
	player_Activity = PlayerPrefs.GetString("Player_1");
	}
	else if(Player_2_Active ) {
	player_Activity = PlayerPrefs.GetString("Player_2");
	}
	else if(Player_3_Active ) {
	player_Activity = PlayerPrefs.GetString("Player_3");
	}
	else if(Player_4_Active ) {
	player_Activity = PlayerPrefs.GetString("Player_4");
	}
}	

	

	void Update () {
	
	}

	/** Set the pawn character on the top **/

	public void setPawnOnTop(int pawnN) {
		// Each pair keeps the eyes one order above the body so the eyes draw on top of it. Orders
		// 9 and 10 are above the resting 4 and 5 set by setPawnToNormal. Sorting order only
		// compares sprites on the same sorting layer.
		if(pawnN == 1) {	
			Pawn_1_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 9;
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 10;				
		}else if(pawnN == 2) {	
			Pawn_2_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 9;
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 10;
		}else if(pawnN == 3){	
			Pawn_3_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 9;
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 10;
		}else if(pawnN == 4) {	
			Pawn_4_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 9;
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 10;
		}
	}

	/** Bring the pawn character to the normal level **/

	public void setPawnToNormal(int pawnN) {
		// Restores the resting pair, 4 for the body and 5 for the eyes, which setPawnOnTop raises
		// to 9 and 10.
		if(pawnN == 1) {	
			Pawn_1_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 4;
			Pawn_1_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 5;				
		}else if(pawnN == 2) {	
			Pawn_2_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 4;
			Pawn_2_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 5;
		}else if(pawnN == 3){	
			Pawn_3_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 4;
			Pawn_3_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 5;
		}else if(pawnN == 4) {	
			Pawn_4_Character_GO.GetComponent<tk2dSprite>().SortingOrder = 4;
			Pawn_4_CharacterEyes_GO.GetComponent<tk2dSprite>().SortingOrder = 5;
		}
	}

	/** Play the winner animation in pawns **/

	private void activePawn_1() {
		// Chooses the clip family for one idle-loop cycle. The player-left flag is checked first,
		// then PLAYER or INTERNET. Every other activity, including COMPUTER, NONE and null, falls
		// through to the CPU clips, whereas MovePawn plays nothing for unrecognised activities.
		if(playerLeftTheGameB) {
			setPlayerPawn_1();
		}else if(player_Activity == "PLAYER" || player_Activity == "INTERNET" ) {
			setPlayerPawn_1();
		}else {
			setCPUPawn_1();
		}
	}

	/// <summary>
	/// Same rule as activePawn_1, applied to pawn 2's objects.
	/// </summary>
	private void activePawn_2() {
		if(playerLeftTheGameB) {
			setPlayerPawn_2();
		}else if(player_Activity == "PLAYER" || player_Activity == "INTERNET" ) {
			setPlayerPawn_2();
		}else {
			setCPUPawn_2();
		}
	}

	/// <summary>
	/// Same rule as activePawn_1, applied to pawn 3's objects.
	/// </summary>
	private void activePawn_3() {
		if(playerLeftTheGameB) {
			setPlayerPawn_3();
		}else if(player_Activity == "PLAYER" || player_Activity == "INTERNET" ) {
			setPlayerPawn_3();
		}else {
			setCPUPawn_3();
		}
	}

	/// <summary>
	/// Same rule as activePawn_1, applied to pawn 4's objects.
	/// </summary>
	private void activePawn_4() {
		if(playerLeftTheGameB) {
			setPlayerPawn_4();
		}else if(player_Activity == "PLAYER" || player_Activity == "INTERNET" ) {
			setPlayerPawn_4();
		}else {
			setCPUPawn_4();
		}
	}



	/** Back to idle animations **/

	

private void startAnimation() {
// Random.Range(1,3) yields 1 or 2 because the bound 3 is excluded. The setPlayerPawn and
// setCPUPawn methods read this value to play the win clip on 1 and the idle clip on 2.
randomAnimationN = Random.Range(1,3);
// Each cycle picks a pawn from 1 to 4, as the win loop does.
randomPawn = Random.Range(1,5);
if(randomPawn == 1) {
activePawn_1();
}else if(randomPawn == 2) {
activePawn_2();
}else if(randomPawn == 3) {
activePawn_3();
}else if(randomPawn == 4) {
activePawn_4();
}

// Invoke finds the method by its name string, so renaming startAnimation breaks this call and
// every CancelInvoke that stops the loop. Each cycle schedules the next one 3 seconds later. Every
// direct call to this method starts another chain alongside any chain already pending.
Invoke("startAnimation", 3f);

}

/// <summary>
/// For example, randomAnimationN of 1 plays PlayerWinAnimation on the body and
/// PlayerWinEyesAnimation on the eyes; 2 plays the idle pair.
/// </summary>
private void setPlayerPawn_1() {
if(randomAnimationN == 1) {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
}else {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
}
}

/// <summary>
/// Same win-on-1, idle-otherwise rule, for pawn 2.
/// </summary>
private void setPlayerPawn_2() {
if(randomAnimationN == 1) {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
}else {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
}
}

/// <summary>
/// Same win-on-1, idle-otherwise rule, for pawn 3.
/// </summary>
private void setPlayerPawn_3() {
if(randomAnimationN == 1) {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
}else {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
}
}

/// <summary>
/// Same win-on-1, idle-otherwise rule, for pawn 4.
/// </summary>
private void setPlayerPawn_4() {
if(randomAnimationN == 1) {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerWinEyesAnimation");
}else {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerIdleEyesAnimation");
}
}

/// <summary>
/// CPU counterpart of setPlayerPawn_1. A value of 1 plays CPUWinAnimation and its eyes clip; 2
/// plays the CPU idle pair.
/// </summary>
private void setCPUPawn_1() {
if(randomAnimationN == 1) {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
}else {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
}
}

/// <summary>
/// CPU counterpart for pawn 2, with the same rule.
/// </summary>
private void setCPUPawn_2() {
if(randomAnimationN == 1) {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
}else {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
}
}

/// <summary>
/// CPU counterpart for pawn 3, with the same rule.
/// </summary>
private void setCPUPawn_3() {
if(randomAnimationN == 1) {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
}else {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
}
}

/// <summary>
/// CPU counterpart for pawn 4, with the same rule.
/// </summary>
private void setCPUPawn_4() {
if(randomAnimationN == 1) {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUWinEyesAnimation");
}else {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUIdleEyesAnimation");
}
}


/// <summary>
/// Win loop that restarts the move clip on a random pawn each second.
/// </summary>
private void startWinAnimation() {
// This loop never draws randomAnimationN. Each cycle only picks a pawn from 1 to 4 and replays the
// move clip family on it.
randomPawn = Random.Range(1,5);
if(randomPawn == 1) {
activePawn_1_WinAnim();
}else if(randomPawn == 2) {
activePawn_2_WinAnim();
}else if(randomPawn == 3) {
activePawn_3_WinAnim();
}else if(randomPawn == 4) {
activePawn_4_WinAnim();
}

// Reschedules itself by name every second. CancelInvoke("startAnimation") does not stop this loop
// because it matches a different method name.
Invoke("startWinAnimation", 1f);

}

/// <summary>
/// Uses the same family rule as activePawn_1 but plays move clips instead of win or idle clips. The
/// player-left flag, PLAYER or INTERNET give the player move pair, and any other activity gives the
/// CPU move pair.
/// </summary>
private void activePawn_1_WinAnim() {

if(playerLeftTheGameB) {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else if(player_Activity == "PLAYER" || player_Activity == "INTERNET") {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else {
Pawn_1_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
Pawn_1_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
}

}

/// <summary>
/// Same move-clip rule as activePawn_1_WinAnim, for pawn 2.
/// </summary>
private void activePawn_2_WinAnim() {

if(playerLeftTheGameB) {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else if(player_Activity == "PLAYER" || player_Activity == "INTERNET") {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else {
Pawn_2_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
Pawn_2_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
}

}

/// <summary>
/// Same move-clip rule as activePawn_1_WinAnim, for pawn 3.
/// </summary>
private void activePawn_3_WinAnim() {

if(playerLeftTheGameB) {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else if(player_Activity == "PLAYER"  || player_Activity == "INTERNET") {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else {
Pawn_3_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
Pawn_3_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
}

}

/// <summary>
/// Same move-clip rule as activePawn_1_WinAnim, for pawn 4.
/// </summary>
private void activePawn_4_WinAnim() {

if(playerLeftTheGameB) {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else if(player_Activity == "PLAYER"  || player_Activity == "INTERNET") {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerMoveEyesAnimation");
}else {
Pawn_4_Character_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveAnimation");
Pawn_4_CharacterEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUMoveEyesAnimation");
}

}

}
