/*
 * Event arguments that carry one settable text message for handlers.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
		private AssetBundleManager accessAssetBundleManagerMethods;
		public delegate void OnTriggerCallDownload();
	
		public static event OnTriggerCallDownload OnTriggerStartDownloadProcessAgain;
	
		private void Awake ()
		{
				accessAssetBundleManagerMethods = GameObject.Find ("AssetDownloadManagerObject").GetComponent<AssetBundleManager> ();
		}

		private void OnApplicationFocus (bool focusStatus)
		{
				if (focusStatus) {
						Debug.Log ("focus -- true");
						if (Application.internetReachability == NetworkReachability.NotReachable) {
								Debug.Log ("Application focus no internet");
								if (!PlayerPrefs.HasKey ("CheckIfAssetsDownloaded") && !accessAssetBundleManagerMethods.showalertWindowOnce) {
										Debug.Log ("Downlaod Again Alert");
										if (OnTriggerStartDownloadProcessAgain != null)
												OnTriggerStartDownloadProcessAgain ();
								}	
						} else if (accessAssetBundleManagerMethods.showAlertWindowForLowInternet) {
								Debug.Log ("@@@@@@@@@@@@@ Start Download for download interrupt");
				
								if (OnTriggerStartDownloadProcessAgain != null)
										OnTriggerStartDownloadProcessAgain ();
								// Cleared after raising so a later focus gain restarts again only
								// if the flag is set anew.
								accessAssetBundleManagerMethods.showAlertWindowForLowInternet = false;
						}
				}
		}
}
