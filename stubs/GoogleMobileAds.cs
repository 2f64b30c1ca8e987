// Stand-in for the Google Mobile Ads plug-in: no network; an ad is loaded once LoadAd was called on it.
using System;

namespace GoogleMobileAds.Api {
	public class AdSize { public static readonly AdSize Banner = new AdSize (); }
	public enum AdPosition { TopLeft }

	public class AdRequest {
		public class Builder { public AdRequest Build () => new AdRequest (); }
	}

	public class BannerView {
		string adUnitId;
		public BannerView (string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) => Console.WriteLine ("show banner " + adUnitId);
		public void Destroy () => Console.WriteLine ("destroy banner " + adUnitId);
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;
		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		/// <summary>
		/// Loaded at once; the real plug-in fetches the ad over the network first.
		/// </summary>
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () => loaded;
		public void Show () { loaded = false; Console.WriteLine ("show interstitial " + adUnitId); }
		public void Destroy () => Console.WriteLine ("destroy interstitial " + adUnitId);
	}
}
