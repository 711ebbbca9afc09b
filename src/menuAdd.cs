/*
 * Records a persistent first-run flag for the start menu when the scene starts.
 */
using UnityEngine;

public class menuAdd : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	
	{
		print ("calling add in MENU");
	
// An absent key reads as 0.
if(PlayerPrefs.GetInt("StartMenu",0) == 0)
	{
		PlayerPrefs.SetInt("StartMenu",1);
	Debug.Log("done tracking for StartMenu=");
	}	
	}
}
