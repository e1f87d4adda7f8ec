/*
 * Grants Android in-app purchase rewards by writing flags to PlayerPrefs. Start sets up the
 * Prime31 Google billing plugin, hooks four manager events to the handlers below, and then asks
 * for the inventory of four product ids. A finished purchase and a successful inventory query map
 * each product id to the same PlayerPrefs writes, so owned items are granted again each time Start
 * runs. A failed purchase starts a fresh inventory query. The static obj field gives other scripts
 * the running instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AndroidInApps:MonoBehaviour {
    /// <summary>
    /// Set in Start to the last instance that ran it, and null until then.
    /// </summary>
    public static AndroidInApps obj;

    void Start () {
        obj = this;
        checkLocks ();
        string key ="YOUR_GOOGLE_PLAY_PUBLIC_KEY";
                GoogleIAB.init(key);

                // The handlers are attached before the inventory query below so that its result
                // reaches queryInventorySucceededEvent.
                GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
                GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
                GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
                GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
                // These ids must match the ids checked in the handlers, because an owned id
                // missing here is not restored from inventory.
                string[] skus = new string[] {"com.callalor.angryshark.noads","com.callalor.angryshark.unlocklevels","com.callalor.angryshark.unlocksharks","com.callalor.angryshark.unlocklevelsandsharks"};
                GoogleIAB.queryInventory(skus);
                checkLocks ();
    }


   
    /// <summary>
    /// Writes reward flags for the purchased id. The values are absolute, so buying or restoring
    /// the same item again leaves the same state. An unknown id writes nothing.
    /// </summary>
    private void purchaseSucceededEvent(GooglePurchase purchase) {
        if (purchase.productId == "com.callalor.angryshark.noads") {
            PlayerPrefs.SetInt ("noadsBuy", 1);
        }
        if (purchase.productId == "com.callalor.angryshark.unlocklevels") {
            // Sets the unlocked level count to 50 outright instead of adding to it.
            PlayerPrefs.SetInt("UnlockedLevels", 50);
        }
        if (purchase.productId == "com.callalor.angryshark.unlocksharks") {
            // Marks the first four keys of SharkGameEnum._sharkBought as bought, so that array
            // needs at least four entries.
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [0], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [1], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [2], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [3], 1);
        }
        // The combined product repeats both the level write and the shark writes above.
        if (purchase.productId == "com.callalor.angryshark.unlocklevelsandsharks") {
            PlayerPrefs.SetInt("UnlockedLevels", 50);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [0], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [1], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [2], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [3], 1);
        }
           


       
         }
                /// <summary>
                /// Querying inventory again lets an item the player already owns still be granted
                /// through queryInventorySucceededEvent. The error and errorcode values are not
                /// read.
                /// </summary>
                private void purchaseFailedEvent(string error, int errorcode) {
        string[] skus = new string[] {"com.callalor.angryshark.noads","com.callalor.angryshark.unlocklevels","com.callalor.angryshark.unlocksharks","com.callalor.angryshark.unlocklevelsandsharks"};
                    GoogleIAB.queryInventory(skus);
                 
        }



                
        private void queryInventoryFailedEvent(string error) {
              
                }


    /// <summary>
    /// Grants each owned purchase with the same writes as purchaseSucceededEvent. An empty list
    /// writes nothing and leaves earlier flags in place, since nothing here clears them.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
                 Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
foreach (var prod in purchases) {

            if (prod.productId == "com.callalor.angryshark.noads") {
                PlayerPrefs.SetInt ("noadsBuy", 1);
            }
            if (prod.productId == "com.callalor.angryshark.unlocklevels") {
                PlayerPrefs.SetInt("UnlockedLevels", 50);
            }
            if (prod.productId == "com.callalor.angryshark.unlocksharks") {
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [0], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [1], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [2], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [3], 1);
        }
            if (prod.productId == "com.callalor.angryshark.unlocklevelsandsharks") {
            PlayerPrefs.SetInt("UnlockedLevels", 50);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [0], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [1], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [2], 1);
            PlayerPrefs.SetInt (SharkGameEnum._sharkBought [3], 1);
        }
        
        }
        
    }

    private void checkLocks()
    {
    }


}
