using UnityEngine;
using Prime31;

public class GameConfigs : MonoBehaviour
{
	public static bool LoadedNextScene=false;
	public static GameConfigs instance=null ;
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
		instance = this;
	}

	bool needMenuAd=false;
	int ourad;
	// Use this for initialization
	void Start ()
	{
		Invoke ("RequestAdmob",0.2f);
		Invoke ("LoadMenu",0.5f);


		// Only the first launch sets it to 1.
		if(!PlayerPrefs.HasKey("isFirstTimeLaunch"))
		{
			PlayerPrefs.SetInt("isFirstTimeLaunch",1);
		}



	}

	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	void LoadMenu()
	{
		Application.LoadLevel ("Menu");
	}

	void RequestAdmob()
	{
		if(PlayerPrefs.GetInt ("NoAdsBuy",0)!=1)
		{
			AdMobAndroid.requestInterstital ("ca-app-pub-0000000000000000/0000000000");
		}
	}
	
	public void ShowAd()
	{
		Debug.Log ("in  Show ad...");
		// The first call of the first launch shows no ad; setting 2 below enables later ones.
		if(PlayerPrefs.GetInt("isFirstTimeLaunch")!=1 && PlayerPrefs.GetInt("NoAdsBuy") != 1)
		{
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital ();
				// Next interstitial requested 120 seconds after showing one.
				Invoke("RequestAdmob",60*2);
			}
			else
			{
				UnityEngine.Advertisements.Advertisement.Show();
			}
		}
		PlayerPrefs.SetInt("isFirstTimeLaunch",2);
	}
}
