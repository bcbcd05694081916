using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine.SceneManagement; 

public class reklam : MonoBehaviour {

	private InterstitialAd reklamObjesi;
	
	public int reklami;
	
	public int reklams;
	
	private BannerView banner;	
	
	// Use this for initialization
	void Start () 
	{	
		banner = new BannerView("YOUR_BANNER_AD_UNIT_ID",AdSize.SmartBanner,AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice("SIMULATOR")  // Simulator.
			.AddTestDevice("YOUR_TEST_DEVICE_ID")  // Test device.
			.Build();
		banner.LoadAd(request);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		reklami = PlayerPrefs.GetInt ("Reklam_INT");
		
		reklamObjesi = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		
		AdRequest request1 = new AdRequest.Builder()
			.AddTestDevice("SIMULATOR")  // Simulator.
			.AddTestDevice("YOUR_TEST_DEVICE_ID")  // Test device.
			.Build();
		reklamObjesi.LoadAd(request1);
		
		
		// When the counter that reklamsayac increments is 4 or more, the full-screen ad is shown and
		// the counter is reset.
		if (reklami >=4)
		{
			StartCoroutine(ReklamiGoster());
			reklami = 0;
			
		}
		else
		{
			
		}
	}
	
	IEnumerator ReklamiGoster()
	{
		// Polls once per frame until the ad has loaded, then shows it.
		while (!reklamObjesi.IsLoaded())
		{
			yield return null;
		}
		
		reklamObjesi.Show();
		
	}
	// Update is called once per frame
	void Update () 
	{
		reklams = reklami;
		// Saves the counter every frame, so the reset to 0 persists.
		PlayerPrefs.SetInt("Reklam_INT", reklami);

		// The banner shows on build index 1 and hides in the play scene.
		if (Application.loadedLevel==1)
		{
			banner.Show();
		}

		if (Application.loadedLevelName=="yuvarlak")
		{
			banner.Hide();
		}
	}
	
	// Releases this scene's ads, so they don't pile up across loads.
	void OnDestroy ()
	{
		banner.Destroy();
		reklamObjesi.Destroy();
	}
	
	
	
}
