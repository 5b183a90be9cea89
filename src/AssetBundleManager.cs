using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class AssetBundleManager : MonoBehaviour
{
		public Slider progressBar;
		public Text loadingPercent;
		//checking for internet connection and localStorage data condition
		public GameObject downloadingText;
		public GameObject loadingText;
		[HideInInspector]
		public  bool showalertWindowOnce;
		[HideInInspector]
		public  bool showAlertWindowForLowInternet;
	
		private  string currentUrl_Scene;
		private string localUrl_Scene;
		private string dbPath;
		//for handling loading and downloading progress
		private WWW download_Scene;
		//calling script
		private MNUseExample accessMNUseExampleMethods;
		[HideInInspector]
		public bool isInternetDataAvailable;

		//For loding Scene from Asset bundle on duplicate App
		private  string androidUrl_SceneTest = "http://assets.example/Unity/Projects/PirateBingo/AssetBundles/android/Bundlecode20/pirateassetbundle";
		private  string iosUrl_SceneTest = "http://assets.example/Unity/Projects/CapturaDeManzana/AssetBundles/ios/Bundlecode1/pirateassetbundle";
	
		private void Awake ()
		{
				Debug.Log ("Player prefs= " + PlayerPrefs.HasKey ("CheckIfAssetsDownloaded"));
				if (PlayerPrefs.HasKey ("CheckIfAssetsDownloaded")) {
						Debug.Log ("Contains hash key");
						loadingText.SetActive (true);
				} else {
						Debug.Log ("Doesnot contains hashkey");
						downloadingText.SetActive (true);
				}

				isInternetDataAvailable = true;
				accessMNUseExampleMethods = GameObject.Find ("AlertWindowObject").GetComponent<MNUseExample> ();
		}
		
		public void Start ()
		{
				Screen.sleepTimeout = SleepTimeout.NeverSleep;   
				dbPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), string.Empty);
				if (Application.platform == RuntimePlatform.Android) {
						currentUrl_Scene = androidUrl_SceneTest;
				} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
						currentUrl_Scene = iosUrl_SceneTest;
				} else {
						currentUrl_Scene = androidUrl_SceneTest;
				}
				StartCoroutine (StartProcess ());

		}
	
		private string CacheDirectory {
				get {

						#if UNITY_EDITOR
						return Application.persistentDataPath + "/";
						#else
						return  Application.persistentDataPath + "/";
						#endif
			
				}
		}
	
		IEnumerator StartProcess ()
		{
				// Download Scene
				yield return StartCoroutine (InstantiateScene (currentUrl_Scene, CacheDirectory + "pirateassetbundle"));
		}

		private void OnEnable ()
		{
				MNUseExample.OnTriggerStartDownloadProcess += MNUseExample_OnTriggerStartDownloadProcess;
				LoadingScreen.OnTriggerStartDownloadProcessAgain += MNUseExample_OnTriggerStartDownloadProcess;
				RemoteFile.OnTriggerCheckForDataConnectionExist += RemoteFile_OnTriggerCheckForDataConnectionExist;
				RemoteFile.OnTriggerCheckIfLowInternetOccurs += ShowAlertWindowForDownloadInterrupt;
	
		}

		private void OnDisable ()
		{
				MNUseExample.OnTriggerStartDownloadProcess -= MNUseExample_OnTriggerStartDownloadProcess;
				LoadingScreen.OnTriggerStartDownloadProcessAgain -= MNUseExample_OnTriggerStartDownloadProcess;
				RemoteFile.OnTriggerCheckForDataConnectionExist -= RemoteFile_OnTriggerCheckForDataConnectionExist;
				RemoteFile.OnTriggerCheckIfLowInternetOccurs -= ShowAlertWindowForDownloadInterrupt;
		}
		//called when hotspot connection was interrupted
		void RemoteFile_OnTriggerCheckForDataConnectionExist ()
		{
				Debug.Log ("*********RemoteFile_OnTriggerCheckForDataConnectionExist**********");
				isInternetDataAvailable = false;
		}

		// After selecting OK option on Alert window ,stop all coroutines and re-download the process again
		private void MNUseExample_OnTriggerStartDownloadProcess ()
		{

				showalertWindowOnce = false;
				showAlertWindowForLowInternet = false;
				Debug.Log ("######## Stop Coroutine ########");
				StopAllCoroutines ();		
				Debug.Log ("*****Start Download Again*******");
				StartCoroutine (StartProcess ());	
		
		}

	
		//Method to check if network connection is there or not
		public void ShowAlertWindow ()
		{
				if (!PlayerPrefs.HasKey ("CheckIfAssetsDownloaded")) {
						if (!showalertWindowOnce && !accessMNUseExampleMethods.checkIfAlertWindowIsActive) {
								Debug.Log ("Alert window");
								Time.timeScale = 0f;
								accessMNUseExampleMethods.checkIfAlertWindowIsActive = true;
								accessMNUseExampleMethods.DialogForNetworkConnection ();
								showalertWindowOnce = true;
						}		
				}
		}

		//Method to check if network connection is there or not for lower download speed
		public void ShowAlertWindowForDownloadInterrupt ()
		{
				Debug.Log ("Alert for download interrupt");
				showAlertWindowForLowInternet = true;
		}

		//Instantiate the Scene AssetBundle
		public IEnumerator InstantiateScene (string remoteAsset, string localFile)
		{
				if (Application.internetReachability == NetworkReachability.NotReachable) {
						Debug.Log ("*******No Internet  (Test script )********");
						if (PlayerPrefs.HasKey ("CheckIfAssetsDownloaded")) {
								Debug.Log ("Load local storage");
								yield return StartCoroutine (LoadLocalAsset ());
						}	else {
								//Ask user to go to setting and turn on for network connection
								ShowAlertWindow ();
						}
				} else {//for hotspot connection , data writes to storage will be intruppted when wifi connection will be disabled 	
						RemoteFile.gDownloadIsRunning = false;
						RemoteFile rf1 = new RemoteFile (remoteAsset, localFile);
						yield return StartCoroutine (rf1.Download ());
						if (isInternetDataAvailable || PlayerPrefs.HasKey ("CheckIfAssetsDownloaded")) {
								Debug.Log ("********Fetch from local store******");
								yield return StartCoroutine (LoadLocalAsset ());
						} else {
								Debug.Log ("******alert window in HotSpot Connection********");
								ShowAlertWindow ();
								isInternetDataAvailable = true;
						}
						
				}
		}
		//Load the Scene from the local storage
		private IEnumerator LoadLocalAsset ()
		{
				Debug.Log ("Download Completed and started loading local asset");						
				if (Application.platform == RuntimePlatform.IPhonePlayer) {
						Debug.Log ("url set for ipone player");
						localUrl_Scene = "file:///" + CacheDirectory + "pirateassetbundle";

				} else if (Application.platform == RuntimePlatform.OSXEditor) {
						Debug.Log ("url set for editor");
						localUrl_Scene = "file:" + CacheDirectory + "pirateassetbundle";
				} else {
						Debug.Log ("url set for  non-ipone player");
						Debug.Log ("CacheDirectory =" + CacheDirectory);
						localUrl_Scene = "file:///" + CacheDirectory + "/pirateassetbundle";
				}
				Debug.Log ("url 1  :" + localUrl_Scene);
				download_Scene = new WWW (localUrl_Scene);
				
				while (!download_Scene.isDone) {
						yield return 0;
				}

				if (download_Scene.assetBundle != null) {
						Debug.Log ("^^^^^^^^ Download completed ^^^^^^^^");
						downloadingText.SetActive (false);
						loadingText.SetActive (false);
						PlayerPrefs.SetString ("CheckIfAssetsDownloaded", "true");
						Debug.Log ("Player prefs= " + PlayerPrefs.HasKey ("CheckIfAssetsDownloaded"));
						InvokeRepeating ("LoadingBar", 0.5f, 0.05f);
				} else {//a missing or corrupt copy is fetched again
						File.Delete (CacheDirectory + "pirateassetbundle");
						PlayerPrefs.DeleteKey ("CheckIfAssetsDownloaded");
						ShowAlertWindow ();
				}	
		}

		private void LoadingBar ()
		{
				progressBar.value += 5;
				loadingPercent.text = string.Empty + progressBar.value + "%";
				if (progressBar.value == 100)
				{
						SceneManager.LoadScene ("TitleScene");
						CancelInvoke ("LoadingBar");	
						Debug.Log ("Invoke canceled");
				}
		}
}
