/*
 * Sets up the AdMob banner through the shared static AddsInstantiater state. Start turns the
 * inspector choice into an AdSize and passes the ID, size and position on. It then requests a
 * banner either on every Start or only while no banner has loaded yet, and can show it right away.
 * The static methods forward show, hide and destroy calls, and OnDisable destroys or hides the
 * banner.
 */
using UnityEngine;
using AddsHandler;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class BannerAdds : MonoBehaviour
{
    public enum BannerSize
    {
        Banner,
        IABBanner,
        Leaderboard,
        MediumRectangle,
        SmarBanner
    };
    [SerializeField]
    private string _bannerAddsId;
    [SerializeField]
    private AdSize _localsize;
    [SerializeField]
    private AdPosition _addPosition;
    [SerializeField]
    private BannerSize _bannerSize;
    [SerializeField]
    private bool _showBannerOnStart;
    [SerializeField]
    private bool _destroyOnSceneLoad;
    [SerializeField]
    private bool _hideBannerOnLoad;
    [SerializeField]
    private bool _cacheBannerEveryTime;


    /// <summary>
    /// Slots must follow the BannerSize enum order; for example, MediumRectangle (3) picks
    /// AdSize.MediumRectangle.
    /// </summary>
    private AdSize[] _addSizes = new AdSize[5];
    void Start()
    {
        _addSizes[0] = AdSize.Banner;
        _addSizes[1] = AdSize.IABBanner;
        _addSizes[2] = AdSize.Leaderboard;
        _addSizes[3] = AdSize.MediumRectangle;
        _addSizes[4] = AdSize.SmartBanner;

        AddsInstantiater.setBannerAddsID( _bannerAddsId );
        AddsInstantiater.setBannerSizeAndLocation( _addSizes[(int)_bannerSize],_addPosition );
        if( _cacheBannerEveryTime )
        {
            AddsInstantiater.cacheBannerAdd();
        }
        else
        {
            // The status is set only by the banner's loaded event, so after one load later Starts
            // reuse the existing view.
            if( !AddsInstantiater._bannerAddCacheStatus )
            {
                AddsInstantiater.cacheBannerAdd();
            }
        }
        if( _showBannerOnStart )
        {
            // The banner's loaded event hides the view again when loading finishes.
            showBannerAdd();
        }
    }
 
    public static void showBannerAdd()
    {

        // Needs a view already made by cacheBannerAdd.
        AddsInstantiater.showBannerAdd();
    }

    public static void hideBannerAdd()
    {
        AddsInstantiater.hideBannerAdd();
    }

    public static void destroyBannerAdd()
    {
        AddsInstantiater.destroyBannerAdd();
    }
    public static void autoBannerCache()
    {
        if (!AddsInstantiater._bannerAddCacheStatus)
        {
            AddsInstantiater.cacheBannerAdd();
        }
    }
    void OnDisable()
    {
        // When both flags are set, destroying wins over hiding.
        if( _destroyOnSceneLoad)
        {
            destroyBannerAdd();
        }
        else if (_hideBannerOnLoad)
        {
            hideBannerAdd();
        }
    }

}
