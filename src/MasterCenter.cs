/*
 * Starts the ad and push-notification libraries and routes coin purchases, ad display and store
 * links for the rest of the game through one static instance. Awake publishes the instance, and
 * Start then builds the AdMob banner and interstitial. Start loads them only when the "RemoveAds"
 * PlayerPrefs key is absent and isAds is on, and ShowAd repeats that check. With isTest set, the
 * purchase handlers credit GameManager coins or set the key directly instead of calling SmartIAP.
 * AppLovin reports its events as strings to onAppLovinEventReceived, which grants reward coins.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MasterCenter : MonoBehaviour
{
	public string OneSignalAppId; 
	public string OneSignalGoogleProjNum;
	public string AppLovinSdkKey;

	/// <summary>
	/// Set in Awake, so the last instance to wake replaces any earlier one.
	/// </summary>
	public static MasterCenter instance;


	GoogleMobileAds.Api.BannerView bannerView;
	GoogleMobileAds.Api.InterstitialAd interstitial;

	/// <summary>
	/// When true, the purchase handlers skip the store and apply their effect locally.
	/// </summary>
	public bool isTest = true;
	public bool isInApp = true;
	public bool isAds = true;
	public bool useAdmobInter = true;
	public string iosAdmobBannerID = "";
	public string androidAdmobBannerID = "";
	public string iosAdmobInterstitialID = "";
	public string androidAdmobInterstitialID = "";
	public string androidMoreGamesUrl = "https://play.google.com/store/apps/developer?id=Dravatia+LLC";
	public string iosMoreGamesUrl = "https://itunes.apple.com/us/developer/dravatia-llc/id10000001";

	public string androidRateUrl = "market://details?id=com.dravatia.icecream";
	public string iosRateUrl = "itms-apps://itunes.apple.com/app/id100000002";

	public string fivehundredcoins = "mall_500coins";
	public string twokcoins = "mall_2000coins";
	public string RemoveAds = "mall_removeads";

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		AppLovin.SetSdkKey(AppLovinSdkKey);
		AppLovin.InitializeSdk();

		// AppLovin sends its events as messages to the GameObject with this name, which is how
		// they reach onAppLovinEventReceived.
		AppLovin.SetUnityAdListener(gameObject.name);
		AppLovin.LoadRewardedInterstitial();
		AppLovin.PreloadInterstitial();

		OneSignal.Init(OneSignalAppId, OneSignalGoogleProjNum, HandleNotification);

		bannerView = new GoogleMobileAds.Api.BannerView(androidAdmobBannerID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);


		interstitial = new GoogleMobileAds.Api.InterstitialAd(androidAdmobInterstitialID);

		// Only whether the key exists matters, not its value; OnRemoveAds and OnRestore create it
		// in test mode.
		if (!PlayerPrefs.HasKey("RemoveAds") && isAds)
		{
			Debug.Log("Load Ads");
			GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
			interstitial.LoadAd(request);
			bannerView.LoadAd(request);
		}

	}

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void OnPurchase500Coins()
	{
		if (isTest)
		{
			GameManager.instance.NumCoins += 500;
		}
		else
		{
			// Call "Purchase", when player wants to buy.
			SmartIAP.Instance().Purchase(fivehundredcoins);
		}
	}

	public void OnPurchase2000Coins()
	{
		if (isTest)
		{
			GameManager.instance.NumCoins += 2000;
		}
		else
		{
			// Call "Purchase", when player wants to buy.
			SmartIAP.Instance().Purchase(twokcoins);
		}
	}

	public void OnRestore()
	{
		Debug.Log("in Restore");
		// Restore transactions, call this when the player has reinstalled.
		SmartIAP.Instance().RestoreCompletedTransactions();
		// The store restore is still requested first; in test mode ads are then also marked
		// removed.
		if (isTest)
		{
			PlayerPrefs.SetInt("RemoveAds", 1);
		}
	}

	public void OnRemoveAds()
	{
		if (isTest)
		{
			PlayerPrefs.SetInt("RemoveAds", 1);
		}
		else
		{
			// Call "Purchase", when player wants to buy.
			SmartIAP.Instance().Purchase(RemoveAds);
		}
	}

	public void ShowIncentAd()
	{
		// No coins are added here; they come later, when the REWARDAPPROVEDINFO event arrives.
		AppLovin.ShowRewardedInterstitial();
	}

	public void ShowAd()
	{
		if (!PlayerPrefs.HasKey("RemoveAds") && isAds)
		{
			Debug.Log("show Ads");
			// AppLovin is used when AdMob interstitials are turned off or the AdMob ad has not
			// finished loading.
			if (useAdmobInter && interstitial.IsLoaded())
			{
				interstitial.Show();
			}
			else
			{
				AppLovin.ShowInterstitial();
			}
		}
	}

	public void OnMoreGames()
	{

		Application.OpenURL(androidMoreGamesUrl);
		
	}

	public void OnRate()
	{

		Application.OpenURL(androidRateUrl);

	}

	public void ShowBanner()
	{
		bannerView.Show();
	}

	public void HideBanner()
	{
		bannerView.Hide();
	}

	void onAppLovinEventReceived(string ev)
	{

		// Events are matched by substring; an approved reward adds 200 coins to GameManager.
		if (ev.Contains("REWARDAPPROVEDINFO"))
		{
			GameManager.instance.NumCoins += 200;

		}
		else if (ev.Contains("LOADEDREWARDED"))
		{
			// An ad was successfully loaded

		}
		else if (ev.Contains("LOADREWARDEDFAILED"))
		{

		}
		else if (ev.Contains("HIDDENREWARDED"))
		{
			// Rewarded ad was closed without viewing - no reward data sent

			AppLovin.LoadRewardedInterstitial();
		}
	}
}
