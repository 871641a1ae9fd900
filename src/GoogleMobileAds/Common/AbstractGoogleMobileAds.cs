/*
 * Declares internal contracts for platform ad clients. A banner client is created with a unit id,
 * size and position, and can then load, show, hide and destroy. An interstitial client can report
 * IsLoaded before showing. A listener's Fire methods raise ad lifecycle events.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		
		void LoadAd(AdRequest request);
		
		void ShowBannerView();
		
		void HideBannerView();
		
		void DestroyBannerView();
	}

	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

		void ShowInterstitial();
		
		void DestroyInterstitial();		
	}
	
	internal interface IAdListener
	{
		void FireAdLoaded();
		
		void FireAdFailedToLoad(string message);
		
		void FireAdOpened();
		
		void FireAdClosing();
		
		void FireAdClosed();
		
		void FireAdLeftApplication();
	}
}
