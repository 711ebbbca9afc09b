/*
 * Initializes Unity Ads at scene start with the Android game ID and the inspector test-mode flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour
{
	[SerializeField] bool testMode = false;
	
	[SerializeField] string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] string iosGameId = "YOUR_IOS_GAME_ID";
	
	void Start ()
	{
		// Skips unsupported platforms and repeat initialization.
		if (Advertisement.isSupported && !Advertisement.isInitialized) {
			Advertisement.Initialize (androidGameId, testMode);
		}
	}
	
}
