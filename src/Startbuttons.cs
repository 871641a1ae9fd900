/*
 * Runs the start menu. On start, it creates, loads and shows a top banner sized to the screen.
 * Each frame, a first touch that begins on play hides the banner, swaps the play texture and loads
 * the base level; one that begins on exit quits.
 */
using UnityEngine;

public class Startbuttons : MonoBehaviour
{
	
	public GUITexture play;
	public GUITexture exit;
	public Texture2D play2;
	public GoogleMobileAds.Api.BannerView bannerView;
	
	void Start(){
		int w =0;
		int h =0;
		
		// Banner size grows with the screen but never drops below 250x50: a 1920-wide screen gives
		// (int)(250*1.5)=375, and anything narrower than 1280 keeps 250.
		if(Screen.width>=1280){
			float widthRatio = Screen.width/1280f;
			w = (int)(250*widthRatio);
		}
		else {
			w=250;
		}
		
		if(Screen.height>=720){
			float heightRatio = Screen.height/720f;
			h = (int)(50*heightRatio);
		}
		else{
			h = 50;
		}
		
		bannerView = new GoogleMobileAds.Api.BannerView(
        	"YOUR_AD_UNIT_ID",
        	new GoogleMobileAds.Api.AdSize(w,h),
			GoogleMobileAds.Api.AdPosition.Top);
		// Create an ad request.
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder()
            .AddTestDevice("SIMULATOR")  // Simulator.
			.AddTestDevice("TEST_DEVICE_ID_1")
			.AddTestDevice("TEST_DEVICE_ID_2")
			.AddTestDevice("TEST_DEVICE_ID_3")
            .Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
        // Show the banner ad.
        bannerView.Show();
		
		AudioListener.volume = 1;
	}
	
	/// <summary>
	/// Frees the banner created in Start, including after the play button has hidden it.
	/// </summary>
	void OnDestroy(){
		bannerView.Destroy();
	}
	
    void Update ()
	{
		if (Input.touchCount == 0)
			return;
		if (play.HitTest(Input.GetTouch(0).position))
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					bannerView.Hide();
					play.texture = play2;
					Application.LoadLevel("base");
				}
		}
		if (exit.HitTest(Input.GetTouch(0).position))
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Application.Quit();
				}
		}
		
	
	}
	
}
