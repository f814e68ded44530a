/*
 * Checks startup: the Loading scene's bar and texts after 0.05 seconds and the switch to MainMenu
 * 0.05 seconds later, then the ad calls, judged only by lines written to Out. Counts of shown ads
 * accumulate over the calls of a test, so each expected number includes earlier calls and startup
 * output.
 */
using UnityEngine.UI;
using Xunit;

public class LoadingTests : Game
{
    [Fact]
    public void LoadingScreenFillsItsBarsThenOpensTheMenu()
    {
        Run("wait 0.05");
        Assert.Equal("Loading", Scene);
        Assert.Equal("Assets are Loading...", Text("texxt"));
        Assert.True(Obj("sl").GetComponent<Slider>().value > 0);
        // LodingText must be digits, a space and a percent sign, such as 20 %.
        Assert.Matches(@"^\d+ %$", Text("LodingText"));
        Run("wait 0.05");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void AdsStartWithABannerAndARewardedVideo()
    {
        Assert.Contains("Unity Ads: initialised", Out.ToString());
        Assert.Contains("AdMob: initialised", Out.ToString());
        Assert.Contains("AdMob: Banner banner shown at Top", Out.ToString());
        Assert.Contains("HandleRewardBasedVideoLoaded event received", Out.ToString());
    }

    [Fact]
    public void AdCallsShowTheirAds()
    {
        var ads = GoogleMobileAdsDemoScript.instance;
        ads.RequestMediumBanner();
        Assert.Contains("AdMob: MediumRectangle banner shown at BottomRight", Out.ToString());
        ads.RequestSmallBanner();
        // The count of 2 is the Top banner from startup plus the one RequestSmallBanner adds.
        Assert.Equal(2, Count("AdMob: Banner banner shown at Top"));
        ads.ShowInterstitial();
        Assert.Equal(1, Count("AdMob: interstitial shown"));
        ads.Winner();
        ads.pause();
        ads.Losser();
        ads.unityTestingAdCall();
        // Winner, pause, Losser and unityTestingAdCall together leave four Unity Ads: ad shown
        // lines; the myads button raises it to five.
        Assert.Equal(4, Count("Unity Ads: ad shown"));
        ads.ShowRewardBasedVideo();
        Assert.Contains("AdMob: rewarded video shown", Out.ToString());
        Assert.Contains("HandleRewardBasedVideoRewarded event received for 1 reward", Out.ToString());
        ads.RemoveAllBanner();
        Assert.Contains("AdMob: Banner banner destroyed", Out.ToString());
        Menu();
        Run("click myads.butonClick");
        Assert.Equal(5, Count("Unity Ads: ad shown"));
    }

    [Fact]
    public void AdsUnlockedLeaveOnlyTheRewardedVideo()
    {
        // With ADSUNLOCK=1 no AdMob or banner output appears, yet the rewarded video still loads,
        // and the clicked ad calls show nothing.
        Fresh("ADSUNLOCK=1");
        Assert.DoesNotContain("AdMob: initialised", Out.ToString());
        Assert.DoesNotContain("banner", Out.ToString());
        Assert.Contains("HandleRewardBasedVideoLoaded event received", Out.ToString());
        Run("click GoogleMobileAdsDemoScript.ShowInterstitial", "click GoogleMobileAdsDemoScript.Winner", "click GoogleMobileAdsDemoScript.RequestMediumBanner");
        Assert.DoesNotContain("shown", Out.ToString());
    }
}
