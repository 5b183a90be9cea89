/*
 * Downloads one remote file with WWW and writes it to a local path, unless a copy is already
 * there. gDownloadIsRunning is true
 * while Download runs. A failed download raises OnTriggerCheckForDataConnectionExist, and a
 * download that makes no progress for stallSeconds raises OnTriggerCheckIfLowInternetOccurs once
 * and goes on waiting.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class RemoteFile
{
	public delegate void OnTriggerCheckForDataConnection ();
	//raised when the download fails
	public static event OnTriggerCheckForDataConnection OnTriggerCheckForDataConnectionExist;

	public delegate void OnTriggerCheckForLowInternet ();
	//raised when the download stops making progress
	public static event OnTriggerCheckForLowInternet OnTriggerCheckIfLowInternetOccurs;

	public static bool gDownloadIsRunning;

	private const float stallSeconds = 10f;

	private string remoteUrl;
	private string localFile;

	public RemoteFile (string remoteUrl, string localFile)
	{
		this.remoteUrl = remoteUrl;
		this.localFile = localFile;
	}

	public IEnumerator Download ()
	{
		if (File.Exists (localFile)) {
			yield break;
		}
		gDownloadIsRunning = true;
		WWW www = new WWW (remoteUrl);
		float lastProgress = 0f;
		float stalledFor = 0f;
		bool stallReported = false;
		while (!www.isDone) {
			if (www.progress > lastProgress) {
				lastProgress = www.progress;
				stalledFor = 0f;
			} else {
				stalledFor += Time.unscaledDeltaTime;
				if (stalledFor >= stallSeconds && !stallReported) {
					stallReported = true;
					Debug.Log ("Download stalled: " + remoteUrl);
					if (OnTriggerCheckIfLowInternetOccurs != null)
						OnTriggerCheckIfLowInternetOccurs ();
				}
			}
			yield return null;
		}

		if (string.IsNullOrEmpty (www.error)) {
			File.WriteAllBytes (localFile, www.bytes);
			Debug.Log ("Downloaded " + remoteUrl + " to " + localFile);
		} else {
			Debug.Log ("Download failed: " + www.error);
			if (OnTriggerCheckForDataConnectionExist != null)
				OnTriggerCheckForDataConnectionExist ();
		}
		gDownloadIsRunning = false;
	}
}
