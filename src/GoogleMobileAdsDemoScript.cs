/*
 * Runs the loading screen and the app's ads. Start begins loading MainMenu in the background while
 * filling a slider and sets up Unity Ads. When the ADSUNLOCK preference is 0, it also initializes
 * AdMob with a top banner and an interstitial. Other scripts or buttons call the public methods to
 * swap banners and to show full-screen ads at win, loss and pause, and most of these first check
 * ADSUNLOCK. Rewarded video loads on start, and its handlers only log events.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.UI;

using UnityEngine.Advertisements;

	public class GoogleMobileAdsDemoScript : MonoBehaviour
	{
		public Slider sl;
		float x;
		public Text texxt;
		private string appId = "YOUR_ADMOB_APP_ID";
		private string BannerId = "YOUR_ADMOB_BANNER_ID";
		private string InterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
		private string RewardedVideoId = "YOUR_ADMOB_REWARDED_VIDEO_ID";
		string UnityId = "YOUR_UNITY_ADS_GAME_ID";
		private BannerView bannerView;
		public InterstitialAd interstitial;
		private RewardBasedVideoAd rewardBasedVideo;

		private float deltaTime = 0.0f;

		public static int AdsCounter =0;
		public static int loadingAdsCounter =0;

		public static bool videoFinishedForCoins = false;
		public static bool easy = false;
		public static bool medium = false;
		public static bool hard = false;


		public static GoogleMobileAdsDemoScript instance;

		#region UI elements

		static string outputMessage = string.Empty;

		public static string OutputMessage
		{
			set { outputMessage = value; }
		}
		#endregion

		// Use this for initialization

		public void Start()
		{
			Advertisement.Initialize (UnityId, false);
			easy = true;
		StartCoroutine (LoadScene ());
			print ("easy in loading" + easy);
			x = 0;
			// GetInt returns 0 for a missing key, so ads stay on until ADSUNLOCK holds another
			// value; instance is only assigned on this path.
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			
			instance = this;
			// Initialize the Google Mobile Ads SDK.
			MobileAds.Initialize(appId);
			this.RequestSmallBanner ();
			RequestInterstitial ();
			}

			// Get singleton reward based video ad reference.
			this.rewardBasedVideo = RewardBasedVideoAd.Instance;

			// Called when an ad request has successfully loaded.
			this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
			// Called when an ad request failed to load.
			this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
			// Called when an ad is shown.
			this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
			// Called when the ad starts to play.
			this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
			// Called when the user should be rewarded for watching a video.
			this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
			// Called when the ad is closed.
			this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
			// Called when the ad click caused the user to leave the application.
			this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

			// Rewarded video is set up and requested whether or not ads are unlocked.
			this.RequestRewardBasedVideo();
		}

		private IEnumerator LoadScene () 
		{

		// Waiting one frame lets the loading screen draw before the load begins.
		yield return null;

			AsyncOperation asyncOperation = SceneManager.LoadSceneAsync ("MainMenu");

			// With activation held, progress stops at 0.9, so reaching 0.9 is the cue to release
			// it; the scene then switches on a later frame.
			asyncOperation.allowSceneActivation = false;

				while (!asyncOperation.isDone) { 
					// The slider shows the load's progress.
					sl.value = asyncOperation.progress;
					texxt.text = "Assets are Loading...";

					if (asyncOperation.progress >= 0.9f) {
						asyncOperation.allowSceneActivation = true;
					}

					yield return null;

				}
		}


		#region Helper methods

		// Returns a default ad request.
		private AdRequest CreateAdRequest()
		{
			// Every request is a plain builder request with no targeting options.
			return new AdRequest.Builder()
				.Build();
		}



		public void RequestMediumBanner()
		{
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
				
			// An existing view is destroyed and cleared first, so a new medium-rectangle view is
			// always built.
			if (bannerView != null)
			{
				

				bannerView.Destroy();
				bannerView = null;
			}
			if (bannerView == null) {
				bannerView  = new BannerView(BannerId, AdSize.MediumRectangle, AdPosition.BottomRight);

			}

			// Load the banner with the request.
			this.bannerView.LoadAd(this.CreateAdRequest());
			}
		}


		public void RequestSmallBanner()
		{
			// Replaces any banner with a standard-size one at the top, for players whose ads are
			// not unlocked.
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			if (bannerView != null) {
				bannerView.Destroy ();
				bannerView = null;
			}

			if (bannerView == null) {
				print ("Null tha banner");
				bannerView = new BannerView (BannerId, AdSize.Banner, AdPosition.Top);
				bannerView.Show();
			}
			else
				{
				
				bannerView.Show ();
				print ("Null tha banner 2");
			}
			this.bannerView.LoadAd (this.CreateAdRequest ());
			}

		}

		public void RemoveAllBanner()
		{

			bannerView.Hide ();
			bannerView.Destroy ();
			bannerView.Hide ();
			bannerView.Destroy ();
		}



		public void RequestInterstitial() {

			// Initialize an InterstitialAd.
			this.interstitial = new InterstitialAd(InterstitialId);

			// Load the interstitial with the request.
			this.interstitial.LoadAd(this.CreateAdRequest());
		}

        public void RequestRewardBasedVideo()
        {
           rewardBasedVideo.LoadAd(this.CreateAdRequest(), RewardedVideoId);
        }

		public void unityTestingAdCall() {

			if (Advertisement.IsReady ()) {

				Advertisement.Show ();
			
			}
		
		}

		public void ShowInterstitial()
		{
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			// Prefers the AdMob interstitial and falls back to Unity Ads; either way a fresh
			// interstitial request follows so the next call has one loading.
			if (this.interstitial.IsLoaded()) {


					this.interstitial.Show ();
					this.interstitial.LoadAd (this.CreateAdRequest ());



				} else if (Advertisement.IsReady ()) {

					Advertisement.Show ();
					this.interstitial.LoadAd (this.CreateAdRequest ());

				}

			}
		}
		public void ShowRewardBasedVideo() {
			// Ignores ADSUNLOCK; after showing, or when nothing is loaded, it requests the next
			// rewarded video.
			if (rewardBasedVideo.IsLoaded()) {
		


			rewardBasedVideo.Show();
			rewardBasedVideo.LoadAd(this.CreateAdRequest(), RewardedVideoId);

			} else {
				rewardBasedVideo.LoadAd(this.CreateAdRequest(), RewardedVideoId);

			}
		}


	
		public void Winner()
		{
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			// Winner, pause and Losser share one order: Unity Ads first, then a loaded
			// interstitial, and if neither is ready only a new interstitial request, so no ad
			// shows that time.
			if (Advertisement.IsReady()) {

				Advertisement.Show ();
			
			} else if (this.interstitial.IsLoaded ()) {

				this.interstitial.Show ();

			} else {

				this.RequestInterstitial();
			
			}
			}
		}
		public void pause(){
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {

			if (Advertisement.IsReady()) {

				Advertisement.Show ();
			
			} else if (this.interstitial.IsLoaded ()) {

				this.interstitial.Show ();

			} else {

				this.RequestInterstitial();
			}
			}
				
		}
		public void Losser()
		{
			if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			if (Advertisement.IsReady()) {

				Advertisement.Show ();
			
			} else if (this.interstitial.IsLoaded ()) {

				this.interstitial.Show();
				
			} else {

				this.RequestInterstitial();
			}
		}
		}
	




		public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoLoaded event received");
		}

		public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			print(
				"HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
		}

		public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoOpened event received");
		}

		public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoStarted event received");
		}

		public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoClosed event received");
		}

		public void HandleRewardBasedVideoRewarded(object sender, Reward args)
		{
			// The reward's type and amount are only logged here; no coins or flags are granted.
			string type = args.Type;
			double amount = args.Amount;
			print(
				"HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
		}

		public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoLeftApplication event received");
		}

		#endregion
	}
