/*
 * Keeps one shared instance, reached through playerPrefInstance, that stores the number-calling
 * voice in PlayerPrefs under VoiceGender. Start resets that voice to Male on every launch, and a
 * second copy destroys its own object.
 */
using UnityEngine;

public class PlayerPrefStats : MonoBehaviour 
{
	public static PlayerPrefStats playerPrefInstance;

	string _numberCallingGender;

	public string daiyBonusDayCount = "DaiyBonusDayCount";
	public string betPerCardIndex = "BetPerCardIndex";
	public string multiplayer_betPerCardIndex = "MultiplayerBetPerCardIndex";

	void Awake () 
	{
		if(playerPrefInstance == null){
			playerPrefInstance = this;
		}else{
			Destroy (this.gameObject);
		}
	}

	void Start()
	{
		numberCallingGender = "Male";
	}

	public string numberCallingGender{
		get{return PlayerPrefs.GetString ("VoiceGender");}
		set{PlayerPrefs.SetString ("VoiceGender",value);}
	}

}
