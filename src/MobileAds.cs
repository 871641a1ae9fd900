using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Holds a banner reference; nothing here creates or shows it.
/// </summary>
public class MobileAds : MonoBehaviour {

	public BannerView bannerView;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
