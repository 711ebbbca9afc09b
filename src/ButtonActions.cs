/*
 * Handles the menu's UI buttons: switching between the MenuPage, ThemeSelection and LevelSelection
 * panels, starting scene loads and starting Google Play purchases. Each panel handler activates
 * one panel and deactivates the other two, and Start shows the menu. Scene changes set
 * Loading.LevelToGo and open the Loading scene, except Home, which loads Menu directly. Levels 2
 * to 5 are gated by the TotalLevelsUnlocked count that CheckLevelLocks initializes and
 * AndroidInApps raises to 5.
 */
using UnityEngine; 
using Prime31; 

public class ButtonActions : MonoBehaviour { 

    public GameObject MenuPage; 
    public GameObject ThemeSelection;
    public GameObject LevelSelection;

    
    // Use this for initialization 
    void Start () 
    { 
        MenuPage.SetActive(true);
        this.LevelSelection.SetActive(false);
        ThemeSelection.SetActive(false);
    } 

    public void MenuPlay () 
    { 
        MenuPage.SetActive(false); 
        this.LevelSelection.SetActive(false); 
        ThemeSelection.SetActive(true); 
    } 

    public void StoreBtn()
    {
        Loading.LevelToGo = "Store" ; 

        Application.LoadLevel("Loading");
    } 

    public void More( )
    {
        GameConfigs.instance.ShowMoreGames();
        Debug.Log("more games") ;
    } 

    public void MenuHomeBtn()
    {
        ThemeSelection.SetActive(false);
        this.LevelSelection.SetActive(false);
        MenuPage.SetActive(true);
    }

    public void BeachTheme()
    {
        MenuPage.SetActive(false);
        ThemeSelection.SetActive(false);
        this.LevelSelection.SetActive(true);
    }

    public void UnderWater()
    {
        Loading.LevelToGo = "UnderWaterScene" ; 

        Application.LoadLevel("Loading");
    }

    /// <summary>
    /// Level 1 has no unlock check and always loads.
    /// </summary>
    public void Level1()
    {
        // The level number is saved before the scene switch so it is already stored when the
        // loaded scene starts.
        PlayerPrefs.SetInt("CurrentLevel", 1);
        Loading.LevelToGo = "Level1" ; 

        Application.LoadLevel("Loading");
    }

    public void Level2()
    { 
        
        // GetInt yields 0 for a missing key, so nothing happens in that case; with a stored 3,
        // Level2 and Level3 load while Level4 and Level5 do nothing.
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 2 )
        {
            PlayerPrefs.SetInt("CurrentLevel", 2);
            Loading.LevelToGo = "Level2" ; 
            
            Application.LoadLevel("Loading");
        }
    }

    public void Level3()
    { 
        
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 3 )
        {
            PlayerPrefs.SetInt("CurrentLevel", 3);
            Loading.LevelToGo = "Level3" ; 
            
            Application.LoadLevel("Loading");
        }
    }

    public void Level4()
    { 
        
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 4 )
        {
            PlayerPrefs.SetInt("CurrentLevel", 4);
            Loading.LevelToGo = "Level4" ; 
            
            Application.LoadLevel("Loading");
        }
    }

    public void Level5()
    { 
        
        if(PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 5 )
        {
            PlayerPrefs.SetInt("CurrentLevel", 5);
            Loading.LevelToGo = "Level5" ; 
            
            Application.LoadLevel("Loading");
        }
    }

    public void Home()
    {
        Application.LoadLevel("Menu");
    }

    public void NoAds()
    {
        // Only opens the purchase; the outcome is recorded by the purchase events AndroidInApps
        // subscribes to.
        GoogleIAB.purchaseProduct( "com.mermaid.attack.simulator.noads" ); 
        Debug.Log("No Ads");
    }

    public void UnlockLevels()
    {
        GoogleIAB.purchaseProduct( "com.mermaid.attack.simulator.unlocklevels" );
        Debug.Log("Unlock Levels"); 
    }
} 
