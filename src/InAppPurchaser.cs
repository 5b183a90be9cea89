/*
 * Sets up Unity IAP with one non-consumable remove-ads product and reacts to its initialization,
 * purchase and restore callbacks. Start sets the product id and starts store initialization once;
 * OnInitialized keeps the controller and extension provider in statics and requests a banner ad
 * unless the ads flag key exists. RemoveAdvertisement and RestorePurchases check reachability and
 * the stored flag before going to the store, with the preloader and popups shown through
 * MNUseExample. ProcessPurchase stores the flag as the string "True" and destroys the ad, so later
 * calls go straight to dialogs.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
public class InAppPurchaser : MonoBehaviour,IStoreListener
{
	public static InAppPurchaser purchaserInstance;

	/// <summary>
	/// Static, so the store connection outlives this component; Start skips initialization while it
	/// is non-null.
	/// </summary>
	private static IStoreController m_StoreController;          
    private static IExtensionProvider m_StoreExtensionProvider; 
	
	/// <summary>
	/// Set in Start before InitializePurchasing registers it, and compared ordinally against
	/// purchased ids in ProcessPurchase.
	/// </summary>
	private static string removeAdvertisementNonConsumbale;
	/// <summary>
	/// Set true on purchase; its ToString() gives "True", the exact value the restore checks
	/// compare against.
	/// </summary>
	public static bool checkAdDisplayed;

    void Start()
    {
		removeAdvertisementNonConsumbale = "removeads.nonconsumable";

		if (m_StoreController == null)
        {InitializePurchasing();}
    }

	void Awake() {
        // The first instance keeps the static slot; later instances do not replace it.
        if (purchaserInstance == null) {    purchaserInstance = this;    }
    }

	public void InitializePurchasing() 
    {
		//If we have already connected to Purchasing ...
		if (IsInitialized()){return;}

		//************Creat Configuration Builder*********************//
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		//********* Add a product to sell / restore by way of its identifier, associating the general identifier with its store-specific identifiers ********//
		builder.AddProduct(removeAdvertisementNonConsumbale, ProductType.NonConsumable);
		
		// Returns at once; the outcome arrives later through OnInitialized or OnInitializeFailed.
		UnityPurchasing.Initialize (this, builder);
	}//init..
	
	private bool IsInitialized()
    {
        // Both references must be set, because restore needs the extension provider as well as the
        // controller.
        return (m_StoreController != null && m_StoreExtensionProvider != null);
    }

	//*************************Remove Advertisemnet***************************//
	public void RemoveAdvertisement()
    {
		Debug.Log ("RemoveAdvertisement");
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log ("Internet Not Available &&&&&&&&&&&&&&&");
			MNUseExample.instance.DialogForNetworkConnection ();
		} else {
			Debug.Log ("RemoveAdvertisement in else");
			// Only the key's presence is checked here, so any stored value counts as already
			// bought.
			if (PlayerPrefs.HasKey (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds)) {
				Debug.Log (" playerpref present ");
				MNUseExample.instance.DialogForInAppPurchaseSuceess ();
			} else {

				Debug.Log ("RemoveAdvertisement product id passed");
				// BuyProductID hides this again on every path, before the purchase result arrives.
				MNUseExample.instance.ShowPreloader();
				BuyProductID (removeAdvertisementNonConsumbale);
			}
		}

	}

	//********* **************anycnronous purchse******** **************************//
	private void BuyProductID(string productId)
	{
		if (IsInitialized ()) {
			Product product = m_StoreController.products.WithID(productId);
			if (product != null && product.availableToPurchase) { 
				Debug.Log("****Purchasing product asychronously: '"+ product.definition.id+"'"); 
				MNUseExample.instance.HidePreloader();
				// The result comes back asynchronously through ProcessPurchase or
				// OnPurchaseFailed.
				m_StoreController.InitiatePurchase(product);
			} else {MNUseExample.instance.HidePreloader();Debug.Log("****BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase"); } 
		} else {MNUseExample.instance.HidePreloader();Debug.Log("****BuyProductID FAIL. Not initialized."); }
	}

	//***************************************** RESTORE PURCHASES *******************************************//
	public void RestorePurchases() 
	{
		Debug.Log ("*****RestorePurchases");
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log ("Internet Not Available &&&&&&&&&&&&&&&");
			MNUseExample.instance.DialogForNetworkConnection ();
		} else {
			// Returns without a preloader or dialog when the store is not yet connected.
			if (!IsInitialized ()){Debug.Log("******RestorePurchases FAIL. Not initialized.");return;} 
			Debug.Log ("******RestorePurchases initialized.");
			MNUseExample.instance.ShowPreloader ();
			// Only Apple platforms ask the store to restore; other platforms decide from the local
			// flag alone.
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer) {
				if (PlayerPrefs.GetString (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds) == "True") {
					MNUseExample.instance.DialogForInAppPurchaseRestored ();
				} else {

					Debug.Log ("******* RestorePurchases started ... *********");
					// Fetch the Apple store-specific subsystem.
					var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions> ();

					// Begin the asynchronous process of restoring purchases.
					apple.RestoreTransactions((result) => {
						Debug.Log ("result: " + result);
						if (result) {
							if (PlayerPrefs.GetString (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds) == "True") {
								Debug.Log ("Restore Sucess");
								MNUseExample.instance.DialogForInAppPurchaseRestored ();
							} else {
								MNUseExample.instance.DialogForInAppPurchaseStart ();
							}
						} else {  Debug.Log ("Restore Not Sucess");MNUseExample.instance.HidePreloader (); }
					});
				}
			} else {
				if (PlayerPrefs.GetString (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds) == "True") {
					MNUseExample.instance.DialogForInAppPurchaseRestored ();
				} else {
					MNUseExample.instance.DialogForInAppPurchaseStart ();
				}
			}//else..
		}//internet.
	}//restore purchases..

	
	//********************* InInitialized() ***********************//
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions) 
	{
		Debug.Log ("****OnInitialized: PASS");
		
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;

		// The banner is requested only when no purchase flag key has been stored.
		if (!PlayerPrefs.HasKey (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds)) {
			GoogleMobileAdsDemoScript.adInstance.RequestBanner ();
			Debug.Log ("***************** AdMob Requetsed ******************");
		}
	} //initialize..
	
	//***************** On Initialized Failed *********************//
	public void OnInitializeFailed(InitializationFailureReason error) {
		Debug.Log ("****OnInitializeFailed InitializationFailureReason:" + error);
	}

	//***************Process Purchase***************//
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
		MNUseExample.instance.HidePreloader();
		if (String.Equals (args.purchasedProduct.definition.id, removeAdvertisementNonConsumbale, StringComparison.Ordinal)) {
			Debug.Log (string.Format ("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
			
			checkAdDisplayed = true;
			Debug.Log ("*********** Remove ads purchased ***********");
			// Writes only when the flag is not already "True", so a repeated delivery leaves it
			// unchanged.
			if (PlayerPrefs.GetString (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds) != "True") {
				PlayerPrefs.SetString (InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds, checkAdDisplayed.ToString ());
			}

			GoogleMobileAdsDemoScript.adInstance.DestroyAd ();
		}else {
			Debug.Log(string.Format("****ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
		}//else..
		// Complete is returned for recognized and unrecognized products alike, telling Unity IAP
		// the transaction is finished.
		return PurchaseProcessingResult.Complete;
	}//PurchaseProcess..
	
	//********************* OnPurchase Failed *********************//
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
		Debug.Log ("****OnPurchaseFailed"+string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
		MNUseExample.instance.HidePreloader ();
	}
}//class..
