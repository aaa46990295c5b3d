/*
 * Shows full-screen ads in a Unity scene, trying a Chartboost interstitial first and falling back
 * to an AdMob interstitial when Chartboost fails to load. Start makes the AdMob banner and
 * interstitial requests once per process, then shows a Chartboost interstitial for the location
 * picked by currentScene. On Android, the Escape key triggers the same show path with the "quit"
 * argument. The Chartboost close and click callbacks re-cache an ad for the current location. The
 * AdMob interstitial lives in a static field, so every instance shares it.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.EventSystems;
public class ShowAdmob : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance. It is created by RequestInterstitial and read by the static
    /// ShowAdmobInterstitial, which has no instance to work from.
    /// </summary>
    public static InterstitialAd interstitial;

    /// <summary>
    /// Chooses the Chartboost location. It is compared against "main", "mid", "last" and "quit",
    /// and any other value gives no location in most branches.
    /// </summary>
    public string currentScene;
    /// <summary>
    /// Starts at 1. Because the field is static it survives scene loads, so only the first Start to
    /// run makes the AdMob requests. That Start moves it to 2, and later instances skip the
    /// requests.
    /// </summary>
    public static int count=1;
    void Start()
    {

      
        if (count == 1)
        {
            RequestBanner();
            RequestInterstitial();
            count++;

           
           
        }
        // Runs on every Start. The "main" argument matters only in the quit branch, because
        // currentScene decides the location first.
        showCharboostInterstitial("main");



    }
    void Update()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            // Escape maps to the Android back button.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                showCharboostInterstitial("quit");

            }

        }

    }
    public void showCharboostInterstitial(string scene)
    {




        //Chartboost interstitial ads delegates

        //Fired when a Chartboost interstitial fails to load
        ChartboostSDK.Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
        // Removing each handler before adding it keeps exactly one subscription per event, even
        // though this method runs on every Start and every Escape press.
        ChartboostSDK.Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;

        //Fired when a Chartboost interstitial video is closed, attempting to return control to the application.
        ChartboostSDK.Chartboost.didCloseInterstitial -= didCloseInterstitial;
        ChartboostSDK.Chartboost.didCloseInterstitial += didCloseInterstitial;

        //Fired when a user clicks on your interstitial
        ChartboostSDK.Chartboost.didClickInterstitial -= didClickInterstitial;
        ChartboostSDK.Chartboost.didClickInterstitial += didClickInterstitial;

        //Fired when  Chartboost interstitial loads
        ChartboostSDK.Chartboost.didCacheInterstitial -= didCacheInterstitial;
        ChartboostSDK.Chartboost.didCacheInterstitial += didCacheInterstitial;

        //auto cache next interstitial
        ChartboostSDK.Chartboost.setAutoCacheAds(true);




        // The scene argument is checked only after all three currentScene tests fail. With
        // currentScene "mid" and scene "quit", the GameScreen location is cached, not Quit.
        if (currentScene.Equals("main"))
        {

            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
        else if (currentScene.Equals("mid"))
        {

            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameScreen);

        }
        else if (currentScene.Equals("last"))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameOver);


        }
        else if (scene.Equals("quit"))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Quit);
        }




        // Uses the same branch order as the caching block above, so the location shown matches the
        // location just cached.
        if (currentScene.Equals("main"))
        {

            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
        else if (currentScene.Equals("mid"))
        {

            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameScreen);

        }
        else if (currentScene.Equals("last"))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameOver);


        }
        else if (scene.Equals("quit"))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Quit);
        }

    }
    private void didFailToLoadInterstitial(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {

        // Falls back to AdMob whenever a Chartboost load fails, at any location.
        ShowAdmobInterstitial();



    }
    private void didCloseInterstitial(ChartboostSDK.CBLocation location)
    {
        // Re-caches the location for currentScene after an ad is closed. Unlike
        // showCharboostInterstitial, the "quit" branch here tests currentScene rather than an
        // argument.
        if (currentScene.Equals("main"))
        {

            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
        else if (currentScene.Equals("mid"))
        {

            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameScreen);

        }
        else if (currentScene.Equals("last"))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameOver);


        }
        else if (currentScene.Equals("quit"))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Quit);
        }


    }
    private void didCacheInterstitial(ChartboostSDK.CBLocation location)
    {


    }
    private void didClickInterstitial(ChartboostSDK.CBLocation location)
    {

        // Re-caches the location for currentScene after a click, using the same chain as
        // didCloseInterstitial.
        if (currentScene.Equals("main"))
        {

            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
        }
        else if (currentScene.Equals("mid"))
        {

            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameScreen);

        }
        else if (currentScene.Equals("last"))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameOver);


        }
        else if (currentScene.Equals("quit"))
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Quit);
        }




    }

    void OnMouseDown()
    {

    }
    void OnMouseUp()
    {

    }
    //BannerAds
    public void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
       
        // Create a smart banner at the bottom of the screen.
        BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);

      
       
    }
    //interstitial ads
    public void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";



        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
        // All six handlers below only print a log message, so none of them changes ad state.
        interstitial.AdLoaded += HandleInterstitialLoaded;
        interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.AdOpened += HandleInterstitialOpened;
        interstitial.AdClosing += HandleInterstitialClosing;
        interstitial.AdClosed += HandleInterstitialClosed;
        interstitial.AdLeftApplication += HandleInterstitialLeftApplication;


    }
    public static void ShowAdmobInterstitial()
    {


        
        Debug.Log("in showadmob");
        // A call made before the ad has loaded shows nothing. It only starts a new load, so a
        // later call is needed to actually show the ad.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();

        }
        else
        {
            AdRequest request = new AdRequest.Builder().Build();
            // Reloads the same InterstitialAd object, so the handlers attached in
            // RequestInterstitial stay attached.
            interstitial.LoadAd(request);

        }



    }
    // Interstitial event

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");




    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // args.Message carries the failure reason reported by the ads library.
        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: "
            + args.Message);


    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");




    }

    void HandleInterstitialClosing(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosing event received");



    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
       

       

    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");


    }
}
