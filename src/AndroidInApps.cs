/*
 * Connects the game to Google Play in-app billing through Prime31's GoogleIAB and records owned
 * products as PlayerPrefs values. Start initializes billing, subscribes the handlers, then queries
 * inventory for four product IDs. New purchases and restored inventory map each product ID to the
 * same PlayerPrefs writes, and a failed purchase starts another inventory query.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class AndroidInApps : MonoBehaviour
{
	
	/// <summary>
	/// Set in Start so other scripts can reach this instance; it stays null until Start has run.
	/// </summary>
	public static AndroidInApps obj;
	
	
	// Use this for initialization
	void Start ()
	{
		obj = this;

		checkLocks();

        string key = ("YOUR_GOOGLE_PLAY_PUBLIC_KEY");//payment system key
        // Billing must be initialized before queryInventory, and the handlers are subscribed
        // before the query so its result events are caught.
        GoogleIAB.init(key);
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;		
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
            // The same ID list appears in purchaseFailedEvent and in the handlers' checks; change
            // them together.
            var skus1 = new string[]
        {
			"com.seldevia.nightsniper.noads" ,//No ads
			"com.seldevia.nightsniper.unlockguns" ,// Unlock all Guns
			"com.seldevia.nightsniper.unlocklevels" ,// Unlock all levels
			"com.seldevia.nightsniper.unlockall" ,// Unlock all
        };
		GoogleIAB.queryInventory(skus1);
		checkLocks();

    }

	
	/// <summary>
	/// The checks are separate ifs, so "unlockall" writes the same values as buying guns (5) and
	/// levels (12) separately, and a repeat purchase just rewrites them.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		
		if(purchase.productId == "com.seldevia.nightsniper.noads" )
		{
			PlayerPrefs.SetInt ("NoAdsBuy",1);
		}
		if(purchase.productId == "com.seldevia.nightsniper.unlockguns" )
		{
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
		}
		if(purchase.productId == "com.seldevia.nightsniper.unlocklevels" )
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12); // 12 missions
		}
		if(purchase.productId == "com.seldevia.nightsniper.unlockall" )
		{
			PlayerPrefs.SetInt (GameEnums.unlockdGuns, 5);
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12); // 12 missions


        }

    }


	/// <summary>
	/// Querying inventory again lets queryInventorySucceededEvent write the values for anything the
	/// account already owns.
	/// </summary>
	void purchaseFailedEvent( string error, int errorCode )
	{
		var skus1 = new string[]
			{
				"com.seldevia.nightsniper.noads" ,//No ads
				"com.seldevia.nightsniper.unlockguns" ,// Unlock all Guns
				"com.seldevia.nightsniper.unlocklevels" ,// Unlock all levels
				"com.seldevia.nightsniper.unlockall" ,// Unlock all
			};
			
        GoogleIAB.queryInventory( skus1 );
    }

	void queryInventoryFailedEvent( string error )
	{
	
	}

	/// <summary>
	/// Handles the query inventory succeeded event.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Utils.logObject(purchases); 
		Utils.logObject(skus);
		
		// Each launch rewrites the values for every owned product, which restores them after
		// reinstall; products not owned leave stored values as they are.
		foreach(GooglePurchase item in purchases)
		{

		    if (item.productId == "com.seldevia.nightsniper.noads")
		    {
		        PlayerPrefs.SetInt("NoAdsBuy", 1);
		    }
		    if (item.productId == "com.seldevia.nightsniper.unlockguns")
		    {
		        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
		    }
		    if (item.productId == "com.seldevia.nightsniper.unlocklevels")
		    {
		        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12);
		    }
		    if (item.productId == "com.seldevia.nightsniper.unlockall")
		    {
		        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
		        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12);
		    }
        }
	}

    void checkLocks()
    {


    }
}
