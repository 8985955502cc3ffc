/*
 * Runs idle animations for four player-slot icons; each slot can show a local user, a computer or
 * an internet player. setActivePlayer and removeActivePlayerEues show or hide a slot's sprites,
 * reset its animators and set that slot's flag in randomA. Once startAnimationTimer has started
 * it, playAnimation runs every two seconds, picks one flagged slot at random and plays the body
 * and eye clips of whichever variant is visible. Start, also reached through SetEyesToBeginParam,
 * resets to slot 1 as user and slot 2 as computer. The methods number slots 1 to 4, while randomA
 * indexes them 0 to 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IconsPlayerCPU : MonoBehaviour {
	
	/// <summary>
	/// Eye sprites for local users; playAnimation checks whether they are active to decide that a
	/// slot shows a user.
	/// </summary>
	public GameObject Player_1_UserEyes_GO;
	public GameObject Player_2_UserEyes_GO;
	public GameObject Player_3_UserEyes_GO;
	public GameObject Player_4_UserEyes_GO;
	
	/// <summary>
	/// Eye sprites for computer players; playAnimation tests them after the user eyes, so a slot
	/// with both active animates as a user.
	/// </summary>
	public GameObject Player_1_CPU_Eyes_GO;
	public GameObject Player_2_CPU_Eyes_GO;
	public GameObject Player_3_CPU_Eyes_GO;
	public GameObject Player_4_CPU_Eyes_GO;
	
	/// <summary>
	/// Body sprites whose animators play alongside the eyes; only their animators are used here,
	/// never their active state.
	/// </summary>
	public GameObject Player_User_1_GO;
	public GameObject Player_User_2_GO;
	public GameObject Player_User_3_GO;
	public GameObject Player_User_4_GO;
	public GameObject Player_CPU_1_GO;
	public GameObject Player_CPU_2_GO;
	public GameObject Player_CPU_3_GO;
	public GameObject Player_CPU_4_GO;
	
	/// <summary>
	/// The Multiplayer objects are only read, as the third test in playAnimation; in that case the
	/// Internet body and eye objects are the ones animated.
	/// </summary>
	public GameObject Player_Multiplayer_1_GO;
	public GameObject Player_Multiplayer_2_GO;
	public GameObject Player_Multiplayer_3_GO;
	public GameObject Player_Multiplayer_4_GO;
	public GameObject Player_Internet_1_GO;
	public GameObject Player_Internet_2_GO;
	public GameObject Player_Internet_3_GO;
	public GameObject Player_Internet_4_GO;
	public GameObject Player_InternetEyes_1_GO;
	public GameObject Player_InternetEyes_2_GO;
	public GameObject Player_InternetEyes_3_GO;
	public GameObject Player_InternetEyes_4_GO;
		
	/// <summary>
	/// One eligibility flag per slot (index = slot - 1); playAnimation picks only slots whose flag
	/// is true. Slots 1 and 2 start eligible, matching Start.
	/// </summary>
	bool[] randomA = new bool[] {true,true,false,false};
    /// <summary>
    /// Scratch list rebuilt on each playAnimation call with the 1-based numbers of eligible slots;
    /// it holds boxed ints, hence the cast when reading.
    /// </summary>
    IList randomNA = new List<int>();
	
	/// <summary>
	/// Starts the loop after 2 s; playAnimation reschedules itself and nothing here cancels it, so
	/// each further call adds another independent loop.
	/// </summary>
	public void startAnimationTimer () {
		Invoke ("playAnimation", 2.0f);
	}
	
	/// <summary>
	/// Runs Start again to restore the default setup; slots 3 and 4 keep their randomA flags and
	/// the internet objects are left as they are.
	/// </summary>
	public void SetEyesToBeginParam() {
		Start();
	}
	
	/// <summary>
	/// Takes slot 1 to 4 and a kind: "COMPUTER", "INTERNET", or any other string for a local user.
	/// A slot outside 1 to 4 changes nothing.
	/// </summary>
	public void removeActivePlayerEues(int playerN, string tupe) {
		
		if (tupe == "COMPUTER") {
			if (playerN == 1) {
				// Hides the eyes, then stops both the eyes and body animators and sets them to
				// frame 0, so neither is left mid-animation.
				Player_1_CPU_Eyes_GO.SetActive(false);
				Player_1_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_1_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_CPU_1_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_CPU_1_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 2) {
				Player_2_CPU_Eyes_GO.SetActive(false);
				Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_CPU_2_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_CPU_2_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 3) {
				Player_3_CPU_Eyes_GO.SetActive(false);
				Player_3_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_3_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_CPU_3_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_CPU_3_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 4) {
				Player_4_CPU_Eyes_GO.SetActive(false);
				Player_4_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_4_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_CPU_4_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_CPU_4_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
		}  else if (tupe == "INTERNET") {
			if (playerN == 1) {
				
				// For INTERNET the body object is hidden; the internet eyes are only stopped and
				// reset to frame 0.
				Player_Internet_1_GO.SetActive(false);
				Player_Internet_1_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_Internet_1_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_InternetEyes_1_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_InternetEyes_1_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 2) {
				
				Player_Internet_2_GO.SetActive(false);
				Player_Internet_2_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_Internet_2_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_InternetEyes_2_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_InternetEyes_2_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 3) {
				
				Player_Internet_3_GO.SetActive(false);
				Player_Internet_3_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_Internet_3_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_InternetEyes_3_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_InternetEyes_3_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 4) {
				
				Player_Internet_4_GO.SetActive(false);
				Player_Internet_4_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_Internet_4_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_InternetEyes_4_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_InternetEyes_4_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
			
			}
		}
		else {
			
			if (playerN == 1) {
				Player_1_UserEyes_GO.SetActive(false);
				Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_User_1_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_User_1_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 2) {
				Player_2_UserEyes_GO.SetActive(false);
				Player_2_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_2_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_User_2_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_User_2_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 3) {
				Player_3_UserEyes_GO.SetActive(false);
				Player_3_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_3_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_User_3_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_User_3_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			else if (playerN == 4) {
				Player_4_UserEyes_GO.SetActive(false);
				Player_4_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_4_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
				Player_User_4_GO.GetComponent<tk2dSpriteAnimator>().Stop();
				Player_User_4_GO.GetComponent<tk2dSpriteAnimator>().SetFrame(0);
				
			}
			
		}
		
		// Clearing the flag takes the slot out of the random pick; this happens for every kind,
		// after the sprite reset.
		if (playerN == 1) {
			randomA[0] = false;
		}
		else if (playerN == 2) {
			randomA[1] = false;
		}
		else if (playerN == 3) {
			randomA[2] = false;
		}
		else if (playerN == 4) {
			randomA[3] = false;
		}
		
	}
	
	/// <summary>
	/// Takes the same slot and kind arguments as removeActivePlayerEues; it shows the slot's eye
	/// sprite for that kind and makes the slot eligible again.
	/// </summary>
	public void setActivePlayer(int playerN, string tupe) {
		
		if (tupe == "COMPUTER") {
			if (playerN == 1) {
				Player_1_CPU_Eyes_GO.SetActive(true);
				// Play followed at once by Stop makes CPUEyesAnimation the current clip without
				// leaving it running, until playAnimation plays it.
				Player_1_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
				Player_1_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 2) {
				Player_2_CPU_Eyes_GO.SetActive(true);
				Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
				Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 3) {
				Player_3_CPU_Eyes_GO.SetActive(true);
				Player_3_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
				Player_3_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 4) {
				Player_4_CPU_Eyes_GO.SetActive(true);
				Player_4_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
				Player_4_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
		} else if (tupe == "INTERNET") {
			// The INTERNET branch sets no object active; it only primes the eye clip.
			if (playerN == 1) {
				Player_InternetEyes_1_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_InternetEyes_1_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 2) {
				Player_InternetEyes_2_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_InternetEyes_2_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 3) {
				Player_InternetEyes_3_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_InternetEyes_3_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 4) {
				Player_InternetEyes_4_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_InternetEyes_4_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
		} else {
			
			if (playerN == 1) {
				Player_1_UserEyes_GO.SetActive(true);
				Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 2) {
				Player_2_UserEyes_GO.SetActive(true);
				Player_2_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_2_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 3) {
				Player_3_UserEyes_GO.SetActive(true);
				Player_3_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_3_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			else if (playerN == 4) {
				Player_4_UserEyes_GO.SetActive(true);
				Player_4_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
				Player_4_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
			}
			
		}
		
		
		// Marks the slot eligible whatever its kind.
		if (playerN == 1) {
			randomA[0] = true;
		}
		else if (playerN == 2) {
			randomA[1] = true;
		}
		else if (playerN == 3) {
			randomA[2] = true;
		}
		else if (playerN == 4) {
			randomA[3] = true;
		}
	}
	
	/// <summary>
	/// Builds the eligible list, picks one entry, animates it and schedules itself again 2 s later.
	/// Example: randomA {true,false,true,false} gives randomNA [1,3]; Random.Range(0,2) on ints
	/// returns 0 or 1, since the upper bound is exclusive, so slot 1 or slot 3 is chosen with equal
	/// chance.
	/// </summary>
	void playAnimation () {
		randomNA.Clear();
        for(int i = 0; i <4; i++ ){
            if(randomA[i]){
                randomNA.Add((i+1));
            }
        }

        // If no slot is eligible, randomN is 0: nothing blinks and the loop is still rescheduled.
        int randomN2 = Random.Range(0, randomNA.Count);
        int randomN = randomNA.Count > 0 ? (int)randomNA[randomN2] : 0;
		
		// Within a slot the first visible variant wins: user eyes, then CPU eyes, then the
		// Multiplayer object; if none is active, this tick animates nothing.
		if (randomN == 1) {
			if (Player_1_UserEyes_GO.GetActive()) {
				Player_User_1_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
			else if (Player_1_CPU_Eyes_GO.GetActive()) {
				Player_CPU_1_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUAnimation");
				Player_1_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
			}
			else if (Player_Multiplayer_1_GO.GetActive()) {
				Player_Internet_1_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_InternetEyes_1_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
		}
		else if (randomN == 2) {
			if (Player_2_UserEyes_GO.GetActive()) {
				Player_User_2_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_2_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
			else if (Player_2_CPU_Eyes_GO.GetActive()) {
				Player_CPU_2_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUAnimation");
				Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
			}
			else if (Player_Multiplayer_2_GO.GetActive()) {
				Player_Internet_2_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_InternetEyes_2_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
		}
		else if (randomN == 3) {
			if (Player_3_UserEyes_GO.GetActive()) {
				Player_User_3_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_3_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
			else if (Player_3_CPU_Eyes_GO.GetActive()) {
				Player_CPU_3_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUAnimation");
				Player_3_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
			}
			else if (Player_Multiplayer_3_GO.GetActive()) {
				Player_Internet_3_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_InternetEyes_3_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
		}
		else if (randomN == 4) {
			if (Player_4_UserEyes_GO.GetActive()) {
				Player_User_4_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_4_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
			else if (Player_4_CPU_Eyes_GO.GetActive()) {
				Player_CPU_4_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUAnimation");
				Player_4_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
			}
			else if (Player_Multiplayer_4_GO.GetActive()) {
				Player_Internet_4_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerAnimation");
				Player_InternetEyes_4_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
			}
		}
		
		// Scheduled again whatever happened above, so the loop keeps running even when no slot was
		// eligible or visible.
		Invoke ("playAnimation", 2.0f);
	}
	
	/// <summary>
	/// Hides all user and CPU eyes, then shows slot 1 as user and slot 2 as computer, each with its
	/// clip primed but stopped, and flags both slots eligible. It does not change the internet
	/// objects or the flags of slots 3 and 4.
	/// </summary>
	void Start () {
		
		Player_1_UserEyes_GO.SetActive(false);
		Player_2_UserEyes_GO.SetActive(false);
		Player_3_UserEyes_GO.SetActive(false);
		Player_4_UserEyes_GO.SetActive(false);
		
		Player_1_CPU_Eyes_GO.SetActive(false);
		Player_2_CPU_Eyes_GO.SetActive(false);
		Player_3_CPU_Eyes_GO.SetActive(false);
		Player_4_CPU_Eyes_GO.SetActive(false);
		
		Player_1_UserEyes_GO.SetActive(true);
		Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Play("PlayerEyesAnimation");
		Player_1_UserEyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();

		Player_2_CPU_Eyes_GO.SetActive(true);
		Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Play("CPUEyesAnimation");
		Player_2_CPU_Eyes_GO.GetComponent<tk2dSpriteAnimator>().Stop();
		
		randomA[0] = true;
		randomA[1] = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void stopAllAnimation () {
		
	}
}
