/*
 * Sets up and shows ads from Google Mobile Ads, Unity Ads and Chartboost, and opens store pages.
 * The first Start in the process copies the inspector settings into static fields and initializes
 * each network. After that, the static show, hide and link methods work from any script. The Unity
 * ad falls back to the AdMob interstitial when none is ready, and each shown interstitial is
 * replaced by a newly loaded one.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

public enum AMPosition
{
	Top,
	Bottom
}
public enum AccountName
{
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
public enum GameType
{
	Game2D,
	Game3D
}

public class TsAdsManager : MonoBehaviour {

	[HeaderAttribute("Google Ad Id's")]
	
	public string PSBannerID = string.Empty;
	[Space(8)]
	public string PSInterstitialID = string.Empty;
	
	[Space(8)]
	public string PSUnityID = string.Empty;

	[Space(20)]
	public string GooglePackage = string.Empty;
	
	[HeaderAttribute("Apple Ad Id's")]

	[Space(8)]
	public string APBannerID = string.Empty;
	[Space(8)]
	public string APInterstitialID = string.Empty;

	[Space(8)]
	public string APUnityID = string.Empty;
	
	[Space(8)]
	public string AppleURL = string.Empty;

	[Space(20)]
	public AMPosition BannerPosition = AMPosition.Top;
	
	[Space(20)]
	public AccountName GameAccount;

	[Space(20)]
	public GameType GameGenre = GameType.Game2D;
	
	public bool IOSBannerTest;

	//admob ID
	static string AMBannerLoc = null;
	static string AMInterstitialLoc;
	
	//unity ID
	static string AndroidUnityIDLoc;
	static string IOSUnityIDLoc;
	
	//Apple Url
	static string AppleUrlLoc;
	
	//banner pos
	static string BannerPosLoc;
	
	//Package name
	static string GooglePackageLoc;
	
	//Account Name
	static string AccountNameLoc;
	
	//Game Type
	static string GameGenreLoc;

	static bool BannerTestLoc;
   

	public static GoogleMobileAds.Api.BannerView banner;
	
	/// <summary>
	/// Because this flag is static, only the first TsAdsManager to start sets up the ads. Instances
	/// in later scenes skip Start's work, and their inspector values are ignored.
	/// </summary>
	public static bool FirstTimeFlag=false;
	
	
	public static InterstitialAd interstitial;


	// Use this for initialization
	
	void Start () {

		if(!FirstTimeFlag)
		{
			FirstTimeFlag = true;
			 // Enum values become strings here and are compared as strings later, so renaming an
			 // enum member changes which branch runs.
			 BannerPosLoc = BannerPosition.ToString();
		    AccountNameLoc = GameAccount.ToString();
			GameGenreLoc = GameGenre.ToString();

			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;

			GooglePackageLoc = GooglePackage;
			
			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
		}
	}


	static void InitializeAdmobBanner()
	{
		// Any position other than Top gives a bottom banner.
		if(BannerPosLoc.Equals("Top"))
        {
           banner = new GoogleMobileAds.Api.BannerView(AMBannerLoc, AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
        }
        else
        {
           banner = new GoogleMobileAds.Api.BannerView(AMBannerLoc, AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);

        }

        // For 2D games the request carries the child-directed tag; see createAdRequest.
        banner.LoadAd(createAdRequest());

       banner.Show();
	}


	/// <summary>
	/// Each InterstitialAd shows only once, so ShowAdmobInterstitial calls this again to load a new
	/// one after it is shown.
	/// </summary>
	public static void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}
	
	/// <summary>
	/// InitializeAdmobInterstitial must have run first; until then interstitial is null.
	/// </summary>
	public static void ShowAdmobInterstitial()
	{
		interstitial.Show();
		InitializeAdmobInterstitial();
	}
	
	static AdRequest createAdRequest()
	{
		
		// Game2D tags the request for child-directed treatment; Game3D and any other value send an
		// untagged request.
		if(GameGenreLoc.Equals("Game2D"))
		{
			return new AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
		}
		else if(GameGenreLoc.Equals("Game3D"))
		{
			return new AdRequest.Builder().Build();
		}
		
		return new AdRequest.Builder().Build();
		
	}
	
	/// <summary>
	/// banner stays null until Start has set it up, so this method and HideAdmob fail if called
	/// earlier.
	/// </summary>
	public static void VisibleAdmob()
	{
			banner.Show();
	}
	
	public static void HideAdmob()
	{
			banner.Hide();
	}
	
	public void InitializeUnityAds()
	{
		if (Advertisement.isSupported) 
		{
 			Advertisement.Initialize(AndroidUnityIDLoc);

        }
	}
	
	public static void ShowUnityAd()
	{
		 if(Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else
            {
                ShowAdmobInterstitial();
            }
	}
	
	
	void InitializeChartboost()
	{
		// Caches an interstitial at the default location so that ShowChartboost has one to
		// display.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public static void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	public static void RateUs()
	{
		
		// Does nothing while the exit dialog flag in GameManager is set.
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
		Application.OpenURL("market://details?id="+GooglePackageLoc);
		
		}
		
	}
	
	public static void LoadMoreFun()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			// The stored account name picks which publisher search opens; a name that matches no
			// branch opens nothing.
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				Application.OpenURL("market://search?q=pub:JalvaNex");
			}
			else if(AccountNameLoc.Equals("GarleTec"))
			{
				Application.OpenURL("market://search?q=pub:GarleTec");
			}
			else if(AccountNameLoc.Equals("BrameFen"))
			{
				Application.OpenURL("market://search?q=pub:BrameFen");
			}
			else if(AccountNameLoc.Equals("TalriZa"))
			{
				Application.OpenURL("market://search?q=pub:TalriZa");
			}
			else if(AccountNameLoc.Equals("BrataLio"))
			{
				Application.OpenURL("market://search?q=pub:Top 3D Gamers");
			}
			else if(AccountNameLoc.Equals("SelvaLin"))
			{
				Application.OpenURL("market://search?q=pub:SelvaLin");
			}
			else if(AccountNameLoc.Equals("RenbeBex"))
			{
				Application.OpenURL("market://search?q=pub:RenbeBex");
			}
		}
	}
}
