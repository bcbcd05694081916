// A plain stand-in for the mobile ads plug-in, not the plug-in: no network. An ad counts as loaded once
// LoadAd was called (until Destroy); a banner prints a line when it turns shown or hidden (Destroy hides it),
// an interstitial when shown.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string id) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public class BannerView
	{
		bool? shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { }
		public void LoadAd(AdRequest request) { }
		public void Show() => Turn(true);
		public void Hide() => Turn(false);
		public void Destroy() => Turn(false);

		void Turn(bool on)
		{
			if (shown != on) Console.WriteLine(on ? "banner shown" : "banner hidden");
			shown = on;
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void Show() => Console.WriteLine("interstitial ad shown");
		public void Destroy() => loaded = false;
	}
}
