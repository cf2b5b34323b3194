// Stands in for the Google Mobile Ads plug-in: it contacts no ad server; LoadAd writes one line
// saying which kind of ad it loaded.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public class BannerView {
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ($"Banner ad loaded: {adUnitId}, {adSize}, {position}");
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ($"Interstitial ad loaded: {adUnitId}");
		}
	}
}
