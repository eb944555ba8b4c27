/*
 * A persistent object that loads the menu after 0.2 seconds and handles ads, which it skips once
 * "NoAdsBuy" is 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Prime31;

public class GameConfigs : MonoBehaviour {

	public static GameConfigs Instance ;


	void Start () {
		Instance = this ;
		DontDestroyOnLoad(this);
		Invoke("LoadMenu",0.2f);
		Invoke("RequestAdmob",0.2f);
	}

	void Update () { 
		 
	}

	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	void LoadMenu()
	{
	
		Application.LoadLevel("MenuPage");
	}

	void RequestAdmob()
	{
		// GetInt returns 0 for a missing key, so ads run until a purchase or restore sets the
		// flag.
		if(PlayerPrefs.GetInt("NoAdsBuy") != 1)
		{
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}

	public void ShowAd()
	{
		if(PlayerPrefs.GetInt("NoAdsBuy") != 1)
		{
			
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
				// The next interstitial is requested only after 240 seconds; until then ShowAd
				// falls back to Unity Ads.
				Invoke("RequestAdmob",240);
			}else
			{

				Advertisement.Show();
			}
		}
	}
}
