using UnityEngine;
using GoogleMobileAds.Api;


public class AdmobController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    	RequestBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }


    void RequestBanner()
    {
		// Requested once on start and docked at the bottom; a smart banner spans the screen width.
		string adUnitId = "ca-app-pub-3940256099942544/6300978111";
     
		BannerView bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();	
		bannerView.LoadAd(request);	
    }
}
