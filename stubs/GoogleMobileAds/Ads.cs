// A plain stand-in for the AdMob plug-in's ads, not the plug-in: nothing is fetched or drawn, and each call is
// logged.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class BannerView {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			Debug.Log("BannerView " + adUnitId + " at " + position);
		}

		public void LoadAd(AdRequest request) {
			Debug.Log("BannerView.LoadAd");
		}

		public void Show() {
			Debug.Log("BannerView.Show");
		}

		public void Hide() {
			Debug.Log("BannerView.Hide");
		}
	}

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd(string adUnitId) {
			Debug.Log("InterstitialAd " + adUnitId);
		}

		public void LoadAd(AdRequest request) {
			// LoadAd marks the ad loaded at once. In the AdMob plug-in, IsLoaded stays false until
			// the load over the network finishes.
			loaded = true;
			Debug.Log("InterstitialAd.LoadAd");
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			Debug.Log("InterstitialAd.Show");
		}
	}
}
