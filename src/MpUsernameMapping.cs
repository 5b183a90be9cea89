/*
 * Fetches a random opponent record as JSON over HTTP, reads its three fields with LitJson and
 * stores the name on GameControllerScript.gameController. LoadRandomProfileData only starts the
 * request. The result is applied later, when the WaitForRequest coroutine resumes, so
 * randomUserName does not change in the same frame as the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using General;
using LitJson;

public class MpUsernameMapping : MonoBehaviour
{
	public OpponentUserList data;
	public string profileUrl = "http://192.168.0.114/projects/piratebingo/randomuser.json";
	private string profileImage;

	// Use this for initialization
	void Awake ()
	{
		data = new OpponentUserList ();
	}

	public void LoadRandomProfileData (GameObject img)
	{

		WWW www = new WWW (profileUrl);
		StartCoroutine (WaitForRequest (www));
	}

	/// <summary>
	/// Downloads an image. If no error is reported, it re-encodes the image as PNG and writes the
	/// bytes to one fixed file name under persistentDataPath, which overwrites any earlier copy.
	/// </summary>
	IEnumerator DownloadImg (string url, string imgName)
	{
		WWW www = new WWW (url);
		yield return www;

		Texture2D texture = new Texture2D (2, 2);

		if (!string.IsNullOrEmpty (www.error)) {
			Debug.Log (www.error);
		} else {
			
			www.LoadImageIntoTexture (texture);
			byte[] bytes = texture.EncodeToPNG ();

			string filename = "randomplayer.jpg";

			string path = System.IO.Path.Combine (Application.persistentDataPath, filename);

			System.IO.File.WriteAllBytes (path, bytes);
			Debug.Log ("path = " + path);
			Debug.Log ("Image " + filename + " Saved");
		}
		Destroy (texture);
	}

	/// <summary>
	/// Yielding the WWW suspends the coroutine until the download finishes. On error it only logs,
	/// so randomUserName and profileImage keep their earlier values.
	/// </summary>
	IEnumerator WaitForRequest (WWW www)
	{
		yield return www;
		// check for errors
		if (!string.IsNullOrEmpty (www.error)) {
			Debug.Log (www.error);
		} else {
			Debug.Log ("WWW Response!: " + www.text);

			// The JsonData string indexer throws on a missing key, so the response must be an
			// object that carries UserId, UserName and ProfilePicture.
			JsonData profile = JsonMapper.ToObject (www.text);
		
			BattleOpponentUserData opponentData = new BattleOpponentUserData ();
			opponentData.UserId = profile ["UserId"].ToString ();
			opponentData.UserName = profile ["UserName"].ToString ();
			opponentData.ProfilePicture = profile ["ProfilePicture"].ToString ();
			GameControllerScript.gameController.randomUserName = opponentData.UserName;
			profileImage = opponentData.ProfilePicture;
		}

	}


	[Serializable]
	public class OpponentUserList
	{
		public List<BattleOpponentUserData> UserDetail;

	}

	[Serializable]
	public class BattleOpponentUserData
	{
		public string UserId;
		public string UserName;
		public string ProfilePicture;

	}

}
