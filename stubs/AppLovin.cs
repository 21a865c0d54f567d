// A plain stand-in for the AppLovin ad plug-in, not the plug-in: nothing is fetched or shown, each call is
// logged, and a rewarded ad plays as watched to its end.
using UnityEngine;

public class AppLovin {
	static string listener;

	public static void SetSdkKey(string key) {
		Debug.Log("AppLovin.SetSdkKey " + key);
	}

	public static void InitializeSdk() {
		Debug.Log("AppLovin.InitializeSdk");
	}

	public static void SetUnityAdListener(string objectName) {
		listener = objectName;
		Debug.Log("AppLovin.SetUnityAdListener " + objectName);
	}

	public static void LoadRewardedInterstitial() {
		Debug.Log("AppLovin.LoadRewardedInterstitial");
	}

	public static void PreloadInterstitial() {
		Debug.Log("AppLovin.PreloadInterstitial");
	}

	public static void ShowInterstitial() {
		Debug.Log("AppLovin.ShowInterstitial");
	}

	public static void ShowRewardedInterstitial() {
		Debug.Log("AppLovin.ShowRewardedInterstitial");
		GameObject target = GameObject.Find(listener);
		target.SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO");
		target.SendMessage("onAppLovinEventReceived", "HIDDENREWARDED");
	}
}
