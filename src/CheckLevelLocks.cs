/*
 * Shows which levels are unlocked by hiding lock objects, sets TotalLevelsUnlocked to 1 on first
 * run, and requests an ad one second after Start.
 */
using UnityEngine; 

public class CheckLevelLocks : MonoBehaviour { 

    void Start () 
    { 
        if(!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
        {
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 1);
        }

        int unlocklevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");
        
        // A value n hides Lock2 through Lockn, so 3 hides Lock2 and Lock3; any other value, such
        // as 6, falls to default and hides all four.
        switch(unlocklevels)
            
        {
        case 1:
            break;
            
        case 2:
            Lock2.SetActive(false);
            break;
            
        case 3:
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            break;
            
        case 4:
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            break;
            
        case 5:
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            break;
        default:
            Lock2.SetActive(false);
            Lock3.SetActive(false);
            Lock4.SetActive(false);
            Lock5.SetActive(false);
            break;

        }


        // Invoke finds DisplayAd by name, so renaming the method stops the ad call.
        Invoke("DisplayAd", 1f);
    } 

    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;


    void DisplayAd()
    {
        GameConfigs.instance.ShowAd();
    }
} 
