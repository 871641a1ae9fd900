/*
 * Builds a hidden top banner ad at start, then checks the first touch each frame. The pause button
 * toggles between paused and running; the quit button resumes time and loads "start". Pausing
 * shows the banner, mutes audio, swaps the icon, shows the quit button and overlay, and stops
 * time; resuming reverses each step.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class PauseMenu : MonoBehaviour
{
	
	private bool isPause;
	public Texture pause;
	public Texture weiter;
	
	public GUITexture pausieren;
	public GUITexture pauseoverlay;
	
	public GUITexture quit;
	public Texture2D quit2;
	
	public BannerView bannerView;

	void Awake(){
		
	}

	void Start ()
	{
		int x = 0;
		int y = 0;
		
		// Scales the banner from a 1280x720 reference, so a 1920x1080 screen gets 1.5 × 250 = 375
		// by 1.5 × 50 = 75; smaller screens keep 250x50.
		if(Screen.width >= 1280){
			float widthRatio = Screen.width / 1280f;
			x = (int) (250 * widthRatio);
		}else x = 250;
		
		if(Screen.height >= 720){
			float heightRatio = Screen.height / 720f;
			y = (int) (50 * heightRatio);
		}else y = 50;
		
		bannerView = new BannerView ("AD_UNIT_ID_PLACEHOLDER", new AdSize(x,y),AdPosition.Top);
		AdRequest request = new AdRequest.Builder ().AddTestDevice ("SIMULATOR").AddTestDevice ("TEST_DEVICE_ID_1").AddTestDevice ("TEST_DEVICE_ID_2").AddTestDevice ("TEST_DEVICE_ID_3").Build ();
		bannerView.LoadAd (request);
		bannerView.Hide ();
		
		
		quit.active = false;
		pauseoverlay.active = false;
		
		
		
	}
	
	
	void Update ()
	{
		if (Input.touchCount == 0) {
			return;
		}
		
		if (quit.HitTest (Input.GetTouch (0).position)) {
			
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				bannerView.Hide();
				quit.texture = quit2;
				// Time.timeScale is global, so it is set back to 1 here; otherwise the loaded
				// level would start frozen.
				Time.timeScale = 1;		
				Application.LoadLevel ("start");
				
			}
		}
		
		if (pausieren.HitTest (Input.GetTouch (0).position)) {
			
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
											
				ToggleTimeScale ();
				
			}
			
		}
	}
	
	void ToggleTimeScale ()
	{
		
		if (isPause == false) {
			bannerView.Show();
			AudioListener.volume = 0;
			
			pausieren.texture = weiter;
			
			quit.active = true;
			pauseoverlay.active = true;
		
			Time.timeScale = 0;
		} else {
			bannerView.Hide();
			AudioListener.volume = 1;
			
			pausieren.texture = pause;
			
			quit.active = false;
			pauseoverlay.active = false;
			
			Time.timeScale = 1;
		}
		
		isPause = !isPause;
		
		
	}
	
	// The banner is native and outlives the level, so it goes with the menu.
	void OnDestroy ()
	{
		bannerView.Destroy ();
	}
	
}
