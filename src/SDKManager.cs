/*
 * One persistent MonoBehaviour that acts as the Unity IAP store listener and holds static helpers
 * for purchases, Google Play Games sign-in and leaderboards, AdMob ads, and the VELROVO user id
 * and reward check. Start initialises GPGS, then VELROVO, then ADMOB; UNITY_IAP.Init is not called
 * here and only starts the store once s_this exists. Store callbacks land on the instance and are
 * forwarded to UNITY_IAP, or matched against the shop cash table for payment. All helper state
 * lives in static fields, so it is shared across scenes and calls.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Events;

using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

using GoogleMobileAds.Api;

using UnityEngine.SocialPlatforms;

using GooglePlayGames;
using GooglePlayGames.BasicApi;

using GameSystem;

public class SDKManager:MonoBehaviour, IStoreListener
{
        //-- 싱글톤
        private static SDKManager s_this = null;
        
        /// <summary>
        /// Duplicate guard: a second copy destroys itself and its GameObject, so the first instance
        /// stays the store listener.
        /// </summary>
        void Awake()
        {
                if (s_this)
                {
                        Destroy(this);
                        Destroy(gameObject);
                        return;
                }
                s_this = this;
                
                DontDestroyOnLoad(this);
        }
        
        /// <summary>
        /// VELROVO.Init needs Prefs ready and builds the user id that the door check later sends.
        /// </summary>
        void Start()
        {
                SDKManager.GPGS.Init();
                SDKManager.VELROVO.Init();
                SDKManager.ADMOB.Init();
        }
        
        void OnEnable()
        {
        }
        
        void OnDisable()
        {
        }

        //============================
        public void OnInitialized (UnityEngine.Purchasing.IStoreController controller, UnityEngine.Purchasing.IExtensionProvider extensions)
        {
                // Storing the controller and extensions here is what makes UNITY_IAP.isInitialize
                // true.
                SDKManager.UNITY_IAP.OnInitialized(controller, extensions);
        }
 
        public void OnInitializeFailed(UnityEngine.Purchasing.InitializationFailureReason error)
        {

        }

        /// <summary>
        /// Each table row whose m_ID_GooglePlay equals the product id under ordinal comparison is
        /// paid through GameManager.Payment; Complete is returned even when no row matches, which
        /// ends the purchase in Unity IAP.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
                Debug.Log(args.ToString());
                foreach (Data_Shop_CashRow row in TableManager._DATA_SHOP_CASH.m_Data.Values)
                {
                        if (String.Equals(args.purchasedProduct.definition.id, row.m_ID_GooglePlay, StringComparison.Ordinal))
                        {
                                GameManager.Payment(row);
                        }
                }
                return PurchaseProcessingResult.Complete;
                
        }
 
        public void OnPurchaseFailed(UnityEngine.Purchasing.Product i, UnityEngine.Purchasing.PurchaseFailureReason p)
        {
		// The [#ERROR] token in the message is replaced with the failure reason's enum name.
		PopupMessageBox.Show(STR.TXT_POP_SHOP_PURCHASE_FAIL.Replace ("[#ERROR]", p.ToString()));
        }

        
        //============================
        
        //유니티 IAP
        public class UNITY_IAP
        {
                /// <summary>
                /// Both are static and are set only by OnInitialized.
                /// </summary>
                private static IStoreController mStoreController = null;
                private static IExtensionProvider mStoreExtensionProvider = null;
                
                //초기화 함수
                public static void Init(bool refresh = false)
                {
                        // Runs once unless refresh is true, which rebuilds the product list and
                        // initialises the store again.
                        if (isInitialize && !refresh)
                        {
                                return;
                        }
			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
			foreach (Data_Shop_CashRow value in TableManager._DATA_SHOP_CASH.m_Data.Values) {
				// Rows whose id for the current platform is "0" or empty are skipped; m_Count of 1
				// registers a NonConsumable and any other count a Consumable, for example 1 gives
				// NonConsumable and 5 gives Consumable.
				if (Application.platform == RuntimePlatform.Android) {
					if (value.m_ID_GooglePlay == "0" || string.IsNullOrEmpty (value.m_ID_GooglePlay))
						continue;
					builder.AddProduct (value.m_ID_GooglePlay, value.m_Count == 1 ? UnityEngine.Purchasing.ProductType.NonConsumable : UnityEngine.Purchasing.ProductType.Consumable);
				}
	
				if (Application.platform == RuntimePlatform.IPhonePlayer) {
					if (value.m_ID_iOS == "0" || string.IsNullOrEmpty (value.m_ID_iOS))
						continue;
					builder.AddProduct (value.m_ID_iOS, value.m_Count == 1 ? UnityEngine.Purchasing.ProductType.NonConsumable : UnityEngine.Purchasing.ProductType.Consumable);
				}
			}

                        // s_this is passed as the IStoreListener, so before SDKManager wakes this
                        // call builds the list but starts nothing.
                        if (s_this)
                        {
                                UnityPurchasing.Initialize(s_this, builder);
                        }
                        
                }
                
                //초기화 콜백
                public static void OnInitialized(UnityEngine.Purchasing.IStoreController controller, UnityEngine.Purchasing.IExtensionProvider extensions)
                {
                        mStoreController = controller;
                        mStoreExtensionProvider = extensions;
                }

                //메타정보(상품 정보)
                public static UnityEngine.Purchasing.ProductMetadata GetMetadata(string productid)
                {
                        // Never returns null: an empty ProductMetadata is returned when the store
                        // is not ready or the id is unknown.
                        if (!isInitialize)
                        {
                                return new UnityEngine.Purchasing.ProductMetadata();
                        }
                        foreach (UnityEngine.Purchasing.Product item in mStoreController.products.all)
                        {
                                if (item.definition.id == productid)
                                {
                                        return item.metadata;
                                }
                        }
                        return new UnityEngine.Purchasing.ProductMetadata();
                }
                
                //구매
                public static void Purchase(string id)
                {
                        if (!isInitialize)
                        {
                                return;
                        }
                        UnityEngine.Purchasing.Product product = mStoreController.products.WithID(id);
                        
                        //구매 가능 상태인 경우
                        if (product != null && product.availableToPurchase)
                        {
                                mStoreController.InitiatePurchase(product);
                        }
                }

                //초기화여부
                public static bool isInitialize
                {
                        get { return mStoreController != null && null != mStoreExtensionProvider; }
                }               
                //복원(자유롭게 다중 구매를 할 수 없음 반드시 구매 복원 버튼 필요)
                public static void RestorePurchase()
                {
                        if (!isInitialize)
                        {
                                return;
                        }
                }
        }

	//GPGS
	//==============
	public class GPGS
	{
		//새로 로그인 한다.
		public static bool NEW_LOGIN {
			get {
				// NEW_LOGIN defaults to true when the key is absent, while AUTO_LOGIN below
				// defaults to false.
				return PlayerPrefs.GetInt ("NEW_LOGIN", 1) == 1 ? true : false;
			}
			set {
				PlayerPrefs.SetInt ("NEW_LOGIN", value ? 1 : 0);
			}
		}

		
		//자동로그인
		public static bool AUTO_LOGIN {
			get {
				return PlayerPrefs.GetInt ("AUTO_LOGIN", 0) == 1 ? true : false;
			}
			set {
				PlayerPrefs.SetInt ("AUTO_LOGIN", value ? 1 : 0);
			}
		}
		//초기화
		public static void Init ()
		{
			// 공유세이브 기능
			PlayGamesClientConfiguration config = new
				PlayGamesClientConfiguration.Builder()
					.EnableSavedGames().Build();
			// The configuration must be set before Activate; Activate makes Social.Active the Play
			// Games platform, which LogOut casts to.
			PlayGamesPlatform.InitializeInstance(config);

			PlayGamesPlatform.DebugLogEnabled = true;
			PlayGamesPlatform.Activate ();
			Debug.Log ("GPGS Init");
		}
		//로그인 여부
		public static bool isLogin {
			get {
				return Social.localUser.authenticated;
			}
		}
		
		//로그인하기
		public static void Login ()
		{
			Debug.Log ("GPGS Login");
			// The result is saved as AUTO_LOGIN; a failure also shows the login error popup.
			Social.localUser.Authenticate (delegate(bool success) {
				Debug.Log ("GPGS Authenticate : " + success);
				if (success) {
					AUTO_LOGIN = true;
				} else {
					AUTO_LOGIN = false;
					PopupMessageBox.Show(STR.POPUP_LOGIN_FAIL_GPGS);
				}
			});
		}
		
		//로그아웃
		public static void LogOut ()
		{
			((PlayGamesPlatform)Social.Active).SignOut ();
			AUTO_LOGIN = false;
		}
		
		protected static void EventLoginGpgs (bool result)
		{
			Debug.Log ("EventLoginGpgs : " + result);
		}
		
		//업적 UI
		public static void ShowAchievementsUI ()
		{
			// When not signed in, a login is started instead, and the UI is not opened after it
			// succeeds.
			if (isLogin) {
				Social.ShowAchievementsUI ();
			} else {
				Login ();
			}
		}

		//리더보드 UI
		public static void ShowLeaderboardUI ()
		{
			if (isLogin) {
				Social.ShowLeaderboardUI ();
			} else {
				Login ();
			}
		}

		//사용자 이미지 가져오기
		public static Texture2D GetImageGPGS() {
			if (Social.localUser.authenticated) {
				return Social.localUser.image;
			}
			return null;
		}
		//사용자 이름 가져오기
		public static string GetNameGPGS() {
			if (Social.localUser.authenticated) {
				return Social.localUser.userName;
			}
			return null;
		}
		//리더보드 - 스코어
		protected static string LEADERBOARD_SCORE
		{
			get
			{
				return "YOUR_LEADERBOARD_ID";
			}
		}
		//리더보드 스코어 갱신
		public static void ReportScore(long score) 
		{
			if (!isLogin )
				return;
			
			Social.ReportScore(score, LEADERBOARD_SCORE, delegate(bool success) {
			});
		}

		//순위 가져오기
		public static void LoadScores(Action<IScore> eve)
		{
			if (!isLogin)
				return;
			
			// Requests one player-centred, public, all-time score; eve is called only for valid,
			// non-empty data and never on failure.
			GooglePlayGames.PlayGamesPlatform.Instance.LoadScores(
				LEADERBOARD_SCORE,
				LeaderboardStart.PlayerCentered,
				1,
				LeaderboardCollection.Public,
				LeaderboardTimeSpan.AllTime,
				(LeaderboardScoreData data) => {
					if (data.Valid && data.Scores.Length > 0 && null != eve) {
						eve.Invoke (data.Scores[0]);
					}
				}
				);
		}
	}



	//ADMOB
	public class ADMOB {
		//Interstitial
		private static InterstitialAd interstitialAd = null;
		/// <summary>
		/// Used both for MobileAds.Initialize and as the interstitial unit id in
		/// RequestInterstitialAd.
		/// </summary>
		static private string appId_Banner = "ca-app-pub-0000000000000000~0000000000"; 
		
		//Reward
		private static RewardBasedVideoAd rewardBasedVideo = null;
		private static string appId_Reward ="ca-app-pub-0000000000000000/0000000000";
		
		/// <summary>
		/// A single slot: a new ShowRewardBasedVideoAd call replaces any callback still pending.
		/// </summary>
		protected static Action<ShowResult> eventReward = null;
		
		public static bool isShowing { get; set; }
		public static bool isShowTime { get; set; }

		//초기화
		public static void Init()
		{
			MobileAds.Initialize (appId_Banner);

			rewardBasedVideo = RewardBasedVideoAd.Instance;
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

			RequestInterstitialAd ();
			RequestRewardBasedVideoAd ();
		}

		static private void RequestInterstitialAd()
		{
			// Each request creates a new InterstitialAd and subscribes the close handler to that
			// object.
			interstitialAd = new InterstitialAd(appId_Banner);
			AdRequest request = new AdRequest.Builder().Build();
			interstitialAd.LoadAd(request);
			
			// Called when the ad is closed.
			interstitialAd.OnAdClosed += HandleOnInterstitialAdClosed;
		}
		
		static private void RequestRewardBasedVideoAd()
		{
			AdRequest request = new AdRequest.Builder().Build();
			rewardBasedVideo.LoadAd(request, appId_Reward);			
		}
		
		public static void HandleOnInterstitialAdClosed(object sender, EventArgs args)
		{
			// The closed ad is destroyed and a new one is loaded at once, so each interstitial is
			// shown only once.
			interstitialAd.Destroy();
			RequestInterstitialAd();
			isShowing = false;
		}
		//인터스티셜 광고 보여주기
		public static void ShowInterstitialAd()
		{
			
			// When no ad is loaded, a new one is requested and nothing is shown, with no signal to
			// the caller.
			if (!interstitialAd.IsLoaded())
			{
				RequestInterstitialAd();
				return;
			}

			interstitialAd.Show ();
		}

		public static IEnumerator coShowInterstitialAd (){
			yield return null;
		}
		//리워드 준비 여부
		public static bool isReadyRewardedVideo 
		{ 
			get{ return rewardBasedVideo.IsLoaded(); }
		}
		//리워드 광고 보여주기
		public static void ShowRewardBasedVideoAd(Action<ShowResult> e)
		{
			eventReward = e;

			// When not loaded, it reloads and reports Failed immediately, then clears the
			// callback.
			if (!rewardBasedVideo.IsLoaded())
			{
				RequestRewardBasedVideoAd();
				if(null != eventReward) {
					eventReward(ShowResult.Failed);

					eventReward = null;
				}
				return;
			}
			rewardBasedVideo.Show();
		}

		public static void HandleRewardBasedVideoClosed(object sender, EventArgs args)
		{
			// A new video is requested as soon as the current one closes.
			RequestRewardBasedVideoAd();
			if(null != eventReward) {
				// When the reward event arrives before the close, eventReward is already null
				// here, so Skipped is reported only for a close without a reward.
				eventReward(ShowResult.Skipped);
				
				eventReward = null;
			}
		}
		
		public static void HandleRewardBasedVideoRewarded(object sender, Reward args)
		{
			if(null != eventReward) {
				eventReward(ShowResult.Finished);
				
				eventReward = null;
			}
		}
	}


	public class VELROVO
	{
		/// <summary>
		/// Holds the reward count from the last door check; it is reset to 0 before and after each
		/// request.
		/// </summary>
		static private int supportRewardRequest = 0;
		private static string userSuppotUUID = string.Empty;
		public static string UserID
		{
			get { return csUserUUID; }
		}

		private static string csUserUUID = string.Empty;

		/// <summary>
		/// Reads the stored support id, or creates and saves one on first run, then keeps its last
		/// 12 characters as UserID; an uppercase GUID string is 36 characters, so this is its final
		/// group, and the stored id must be at least 12 characters long.
		/// </summary>
		public static void Init ()
		{
			// Prefs and the platform and country setup run only when Prefs.init is false.
			if (!Prefs.init) {
				Prefs.Initialize ();
				PlatformToolsManager.Instance.Initialize ();
				Common.GetCountryCode ();
				Common.GetGDPRCountryCode();
            }
			
			if (Prefs.GetString (PrefsKeys.userSuppotUUID, string.Empty) == string.Empty) {
				userSuppotUUID = PlatformToolsManager.Instance.GetDeviceUUID ();
				Prefs.SetString (PrefsKeys.userSuppotUUID, userSuppotUUID);
			} else {
				
				userSuppotUUID = Prefs.GetString (PrefsKeys.userSuppotUUID, string.Empty);
			}
			
			//서버 연동 키 : 마지막 12 자리
			csUserUUID = userSuppotUUID.Substring(userSuppotUUID.Length - 12);
			

		}

		//앱 홍보 기능
		public static IEnumerator coMoreGame ()
		{
			// Offline, it only shows a network error; otherwise it waits for MoreGameManager to
			// initialise, opens the popup and then yields until the popup closes.
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				PopupMessageBox.Show (STR.TXT_POP_NET_ERROR);
			} else {
				yield return MoreGameManager.Instance.Initialize ();
				PopupManager.ActivePopup<PopupMoreGame> (null);
				while (PopupManager.IsActive<PopupMoreGame>()) {
					yield return null;
				}
			}
		}

		//도어 체크
		public static IEnumerator coStartVelrovoDoorCheck()
		{
			supportRewardRequest = 0;

			// Posts the user id and game id as form fields and waits for the response.
			string url = Common.velrovoDoor_URL ;
			WWWForm form = new WWWForm();
			form.AddField("idx", csUserUUID);
			form.AddField("gameid", Common.velrovoGameID);
			WWW www = new WWW(url, form);
			yield return www;
			supportRewardRequest = 0;
			
			if(www.error == null) { 
				// The response body must be a plain integer; a failed request leaves the count at
				// 0, which shows the empty message.
				supportRewardRequest = int.Parse(www.text);
			}
			else {
				Debug.Log(www.error);
			}

			// A count of 0 or less shows the empty message; a positive count, for example 30,
			// fills [#CASH] with 30 and adds 30 to totalCash.
			if(supportRewardRequest <= 0)
			{
				PopupMessageBox.Show(STR.SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY);
			}
			else
			{
				PopupMessageBox.Show(STR.SYS_POPUP_MOBI_DOOR_REQUEST_OK.Replace("[#CASH]", supportRewardRequest.ToString()));

				//알들 지급
				GameManager.ACCOUNT.totalCash += supportRewardRequest;
			}
			// Frees the request after the result has been handled.
			www.Dispose();
		}
	}
}
