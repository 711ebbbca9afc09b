/*
 * Connects to Google Play billing through the Prime31 GoogleIAB plugin and keeps two purchase
 * flags in PlayerPrefs. Start publishes the component in the static instance, initializes billing,
 * subscribes handlers to GoogleIABManager events and then queries inventory for the two product
 * ids. A successful purchase and a successful inventory query apply the same mapping: the no-ads
 * id sets NoAdsBuy to 1, and the unlock id sets TotalLevelsUnlocked to 5.
 */
using UnityEngine; 
using System.Collections.Generic; 
using Prime31; 

public class AndroidInApps : MonoBehaviour 
{ 

    public static AndroidInApps instance ; 

    void Start () { 

        instance = this ; 

        //google play iabsetup 

        string googlePlayKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";// your key here 
        GoogleIAB.init( googlePlayKey ); 


        // Listen to all impoortant events to be informed of puchase/billing responses. 
        // monitor billing/purchase events 
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent; 
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent; 

        // monitor query inventory for purchases 
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent; 
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent; 


        // Query the inventory for purchases and consumables in the google play store 
        var skus = new string[] { "com.mermaid.attack.simulator.noads",
			"com.mermaid.attack.simulator.unlocklevels" }; 

        GoogleIAB.queryInventory( skus ); 
    } 

    void purchaseSucceededEvent( GooglePurchase purchase ) { 
        if(purchase.productId == "com.mermaid.attack.simulator.noads")
        {
            PlayerPrefs.SetInt("NoAdsBuy", 1);
        }
        if(purchase.productId == "com.mermaid.attack.simulator.unlocklevels")
        {
            // Five is the highest gate ButtonActions checks, so this opens every level.
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 5);
        }
    } 


    /// <summary>
    /// A failed purchase queries inventory again, so a product the store reports as owned is still
    /// recorded.
    /// </summary>
    void purchaseFailedEvent( string error, int responseCode ) { 
        var skus = new string[] { "com.mermaid.attack.simulator.noads", "com.mermaid.attack.simulator.unlocklevels" }; 
        GoogleIAB.queryInventory( skus ); 

    } 




    void queryInventoryFailedEvent( string error ) { 
    } 

    void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ) { 
        Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) ); 
        Prime31.Utils.logObject( purchases ); 
        Prime31.Utils.logObject( skus ); 

        foreach ( var p in purchases ) 
        { 
            if ( p . productId == "com.mermaid.attack.simulator.noads" )                 
            {
                PlayerPrefs.SetInt("NoAdsBuy", 1);
            }

            if ( p . productId == "com.mermaid.attack.simulator.unlocklevels" )                 
            {
                PlayerPrefs.SetInt("TotalLevelsUnlocked", 5);
            }
        } 
    } 

} 
