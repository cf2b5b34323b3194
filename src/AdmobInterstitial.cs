/*
 * Requests a banner-free interstitial ad as soon as the component starts, building a default
 * AdRequest and loading it into the stored InterstitialAd so it can be used later.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
public class AdmobInterstitial : MonoBehaviour
{

    /// <summary>
    /// Holds the loaded ad after Start; it stays null until then.
    /// </summary>
    private InterstitialAd interstitial;

    // Use this for initialization
    void Start()
    {
        RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
 
    }
    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-3940256099942544/1033173712";

        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }


}
