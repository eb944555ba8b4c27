using UnityEngine;

#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

public class UnityAdsExample : MonoBehaviour
{
	[SerializeField] bool testMode;
	[SerializeField] string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] string iosGameId = "YOUR_IOS_GAME_ID";

	void Start ()
	{
		#if UNITY_ADS && (UNITY_IOS || UNITY_ANDROID)

		// Set the game ID based on the platform
		#if UNITY_ANDROID
		string gameId = androidGameId;
		#elif UNITY_IOS
		string gameId = iosGameId;
		#endif

		// Initialize the Ads service:
		if ( Advertisement.isSupported && !Advertisement.isInitialized )
			Advertisement.Initialize(gameId, testMode);
		#endif
	}
}
