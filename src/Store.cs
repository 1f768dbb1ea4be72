/*
 * Sells two in-app products through Google Play billing and hides each product's store button once
 * it is owned. Start hides the ad banner, applies saved unlocks, starts billing, attaches the
 * result handlers and asks for the inventory of both products. Update turns a press on a named
 * button into a purchase request, and the purchasing flag blocks a second request until a success
 * or failure callback clears it. Fresh purchases and owned inventory items both pass through
 * checkWithProductId, which saves the unlock to PlayerPrefs as "true" and hides the matching
 * button.
 */
using UnityEngine;
using System.Collections.Generic;

public class Store : MonoBehaviour {
    GUITexture background, home, lvlcombox, next, title, noads, trucks, lockTex1, lockTex2;
    RaycastHit hit = new RaycastHit();
    public GameObject ads_btn, Vehicles_btn;
    Ray ray = new Ray();
    int nextlevel;

    /// each product in the store
    string[] skus = new string[] { "com.calvivia.futureracing3d.noads", "com.calvivia.futureracing3d.unlockalljets" };
    /// <summary>
    /// Set when a purchase request starts and cleared in both purchase callbacks, so only one
    /// request can be pending from this screen.
    /// </summary>
    bool purchasing;
    bool mgamesclicked;
    void Start()
    {
        AdMobAndroid.hideBanner(true);
        // Applies unlocks saved in earlier sessions before billing replies, so owned products'
        // buttons are hidden right away.
        checkLocks();
       

        // Google
        var key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
        GoogleIAB.init( key );
        
        // The handlers are attached before the inventory query below, whose result arrives through
        // them.
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

        purchasing = false;
        GoogleIAB.queryInventory( skus );
    }
    void Update()
    {

        // GetMouseButton is true on every frame the button is held, so the purchasing flag is what
        // stops one press from sending repeated purchase requests.
        if (Input.GetMouseButton(0))
        {

            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                print(hit.transform.name);
                if (hit.transform.name == "back_btn")
                {
                    Application.LoadLevel("menu");

                }
                // Buttons are matched by the hit object's name, not through the ads_btn or
                // Vehicles_btn references.
                if (hit.transform.name == "ads_btnn" && !purchasing)
                {
                    print("checkkk");

                    GoogleIAB.purchaseProduct("com.calvivia.futureracing3d.noads", "payload that gets stored and returned");
                    purchasing = true;
                  
                }

                if (hit.transform.name == "vehi_butnn" && !purchasing)
                {

                    GoogleIAB.purchaseProduct("com.calvivia.futureracing3d.unlockalljets", "payload that gets stored and returned");
                    purchasing = true;
                }
            }
        }

    }

    void checkLocks()
    {
        // Only the exact string "true" counts; any other stored value, or no value, leaves the
        // button visible.
        if (PlayerPrefs.GetString(GameEnums.NoAdsDone) == "true" && ads_btn)
        {
            ads_btn.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetString(GameEnums.AllVehiclesUnlock) == "true")
        {
            Vehicles_btn.gameObject.SetActive(false);
        }
    }
    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        purchasing = false;
        // Records and hides the bought product first, then checkLocks reapplies both saved flags.
        checkWithProductId(purchase.productId);
        checkLocks();
    }
    /// <summary>
    /// Maps a product ID to its PlayerPrefs flag and its button; any other ID changes nothing.
    /// Inventory results use the same path, so products owned from earlier purchases are restored
    /// the same way.
    /// </summary>
    void checkWithProductId( string _productId )
    {

        if (_productId == "com.calvivia.futureracing3d.noads")
        {
            print("Unity success all noads pruchase");
            PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
            ads_btn.gameObject.SetActive(false);
          
        }
        if (_productId == "com.calvivia.futureracing3d.unlockalljets")
        {
            print("Unity success all jets pruchase");
            PlayerPrefs.SetString(GameEnums.AllVehiclesUnlock, "true");
            Vehicles_btn.gameObject.SetActive(false);


           
        }
    }

    void purchaseFailedEvent(string error)
    {
        purchasing = false;
       

        // Re-querying lets a product the store already counts as owned still unlock through
        // queryInventorySucceededEvent.
        GoogleIAB.queryInventory(skus);
    }

    void queryInventoryFailedEvent(string error)
    {

        print("Unity QueryInventorFaild" + error);
      
    }

    /// <summary>
    /// The skus parameter hides the field of the same name inside this method.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
        Prime31.Utils.logObject( purchases );
        Prime31.Utils.logObject( skus );

        // Each owned purchase unlocks its product; an empty list leaves the saved flags unchanged.
        foreach (GooglePurchase g in purchases)
        {
            checkWithProductId(g.productId);
        }

        checkLocks();
        
    }

}
