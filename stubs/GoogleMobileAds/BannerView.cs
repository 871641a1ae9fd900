// Stand-in for the Google Mobile Ads plugin and its ad network: not the plugin. A banner shows
// nothing; its client keeps what it was asked, where the host (example/) and the tests read it.
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public int width;
		public int height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AdRequest
	{
		public List<string> testDevices = new List<string> ();

		public class Builder
		{
			AdRequest request = new AdRequest ();

			public Builder AddTestDevice (string deviceId)
			{
				request.testDevices.Add (deviceId);
				return this;
			}

			public AdRequest Build ()
			{
				return request;
			}
		}
	}

	public class BannerView
	{
		IGoogleMobileAdsBannerClient client = new BannerClient ();

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView (adUnitId, adSize, position);
		}

		public void LoadAd (AdRequest request)
		{
			client.LoadAd (request);
		}

		public void Show ()
		{
			client.ShowBannerView ();
		}

		public void Hide ()
		{
			client.HideBannerView ();
		}

		public void Destroy ()
		{
			client.DestroyBannerView ();
		}
	}
}

namespace GoogleMobileAds.Common
{
	public class BannerClient : IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// Every banner made in this run and not yet destroyed, oldest first.
		/// </summary>
		public static List<BannerClient> banners = new List<BannerClient> ();

		public string adUnitId;
		public AdSize adSize;
		public AdPosition position;
		public bool loaded;
		public bool shown;

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
			banners.Add (this);
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public void ShowBannerView ()
		{
			shown = true;
		}

		public void HideBannerView ()
		{
			shown = false;
		}

		public void DestroyBannerView ()
		{
			banners.Remove (this);
		}
	}
}
