/*
 * Holds the PlayerPrefs key for the remove-ads flag behind a static instance.
 */
using UnityEngine;

public class InAppStatus : MonoBehaviour 
{
	public static InAppStatus playerPrefInstance;
	[HideInInspector]
	public string inAppPurchaseStatusForAds="InAppPurchaseStatusForAds";

	void Awake (){ playerPrefInstance = this; } 
}
