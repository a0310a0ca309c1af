// Stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api): banners and interstitials
// are requested and shown, but nothing is drawn; the host's output says when one appears or goes.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		// A banner shows itself as soon as it has loaded.
		public void LoadAd(AdRequest request)
		{
			Debug.Log("Banner ad shown at " + position + " (" + adUnitId + ")");
		}

		// Nothing is drawn, so there is nothing to hide.
		public void Hide()
		{
		}

		public void Destroy()
		{
			Debug.Log("Banner ad removed (" + adUnitId + ")");
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// An interstitial is shown once; another needs a new load.
		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			loaded = false;
			Debug.Log("Interstitial ad shown (" + adUnitId + ")");
		}

		public void Destroy()
		{
			loaded = false;
		}
	}
}
