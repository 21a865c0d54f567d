/*
 * Tests for the scene's master script, checked through the log lines its ad, push and store calls
 * write. The PlayerPrefs key "RemoveAds" is the switch that turns ads off. Only a new GameScene or
 * a later call reads that switch.
 */
using UnityEngine;
using Xunit;

public class MasterCenterTests : SceneTest {
	[Fact]
	public void StartSetsUpAppLovinAndPushAndLoadsTheAdMobAdsUnlessAdsAreRemoved() {
		// The scene from the base constructor runs its first frame with the flag already set, so
		// no LoadAd line may appear.
		PlayerPrefs.SetInt("RemoveAds", 1);
		Engine.Frames(1);
		Assert.DoesNotContain("LoadAd", log.ToString());
		PlayerPrefs.DeleteAll();
		new GameScene();
		Engine.Frames(1);
		AssertLogged("AppLovin.SetSdkKey example-key", "AppLovin.InitializeSdk", "AppLovin.SetUnityAdListener Managers", "AppLovin.LoadRewardedInterstitial", "AppLovin.PreloadInterstitial", "HandleNotification", "BannerView.LoadAd", "InterstitialAd.LoadAd");
	}

	[Fact]
	public void ShowAdPrefersTheLoadedAdMobInterstitialAndShowsNothingOnceAdsAreRemoved() {
		Engine.Frames(1);
		scene.master.ShowBanner();
		scene.master.HideBanner();
		scene.master.ShowAd();
		// With this field false, the next ShowAd goes to the AppLovin interstitial instead.
		scene.master.useAdmobInter = false;
		scene.master.ShowAd();
		AssertLogged("BannerView.Show", "BannerView.Hide", "InterstitialAd.Show", "AppLovin.ShowInterstitial");
		PlayerPrefs.SetInt("RemoveAds", 1);
		// The log is cleared so the empty-string check sees only what the last ShowAd writes.
		log.GetStringBuilder().Clear();
		scene.master.ShowAd();
		Assert.Equal("", log.ToString());
	}

	[Fact]
	public void AWatchedRewardedAdAddsCoinsThatOutlastARestartAndLoadsTheNextAd() {
		Engine.Frames(1);
		scene.master.ShowIncentAd();
		Assert.Equal(200, scene.game.NumCoins);
		// A count of 3 pieces means the text occurs twice: once when the scene starts and once
		// after the reward.
		Assert.Equal(3, log.ToString().Split("AppLovin.LoadRewardedInterstitial").Length);
		// A fresh scene keeps only what PlayerPrefs stored, so 200 here shows the coins were
		// saved.
		Assert.Equal(200, new GameScene().game.NumCoins);
	}

	[Fact]
	public void BuyingCoinsAsksTheStoreWhichAnswersUnpaid() {
		scene.master.OnPurchase500Coins();
		scene.master.OnPurchase2000Coins();
		AssertLogged("SmartIAP.Purchase mall_500coins", "SmartIAP.Purchase mall_2000coins");
		Assert.Equal(0, scene.game.NumCoins);
	}

	[Fact]
	public void RemovingAdsOrRestoringAsksTheStoreWhichAnswersUnpaidSoAdsGoOn() {
		Engine.Frames(1);
		scene.master.OnRemoveAds();
		scene.master.OnRestore();
		AssertLogged("SmartIAP.Purchase mall_removeads", "SmartIAP.RestoreCompletedTransactions");
		// No purchase succeeded, so the key stays unset and the AdMob interstitial still shows.
		Assert.False(PlayerPrefs.HasKey("RemoveAds"));
		log.GetStringBuilder().Clear();
		scene.master.ShowAd();
		AssertLogged("InterstitialAd.Show");
	}

	[Fact]
	public void TheStoreButtonsOpenTheirPages() {
		scene.master.OnMoreGames();
		scene.master.OnRate();
		AssertLogged("OpenURL " + scene.master.androidMoreGamesUrl, "OpenURL " + scene.master.androidRateUrl);
	}
}
