using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Script of the first scene, on the object named MainScript that stays across scenes: it shows
/// the AdMob banner, then loads the main menu.
/// </summary>
public class FirstScene : MonoBehaviour {
	
	public string BannerAdUnitId;
	
	private BannerView bannerView;
	
	void Start () {
		DontDestroyOnLoad(gameObject);
		
		bannerView = new BannerView(BannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.LoadAd(new AdRequest.Builder().Build());
		
		Application.LoadLevel("MainMenu");
	}
	
	void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args){
		Debug.Log("HandleAdFailedToLoad: " + args.Message);
	}
	
	public void HideAdmobBanner(){
		bannerView.Hide();
	}
}
