using UnityEngine;

/// <summary>
/// Tutorial hand of the first launch: it stands over seat 3 and plays its tap while
/// activeAnimationB is set.
/// </summary>
public class HandAnimation : MonoBehaviour {
	
	public GameObject Player_3_Holder_GO;
	
	public bool activeAnimationB;
	
	/// <summary>
	/// Puts the hand over seat 3, where the tutorial taps.
	/// </summary>
	public void setStartF(){
		transform.position = Player_3_Holder_GO.transform.position;
	}
	
	/// <summary>
	/// Plays one tap and repeats it every 0.7 s, in step with the tutorial taps, until stopAnimation.
	/// </summary>
	public void addMainMenuAnimation(){
		if(activeAnimationB){
			GetComponent<tk2dSpriteAnimator>().Play("HandTapAnimation");
			Invoke("addMainMenuAnimation", 0.7f);
		}
	}
	
	public void stopAnimation(){
		CancelInvoke("addMainMenuAnimation");
		GetComponent<tk2dSpriteAnimator>().Stop();
	}
}
