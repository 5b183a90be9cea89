/*
 * Keeps the background-music volume in step across a saved preference, the shared game controller
 * and the Slider on this object. Start restores the saved value into the controller and slider,
 * and MusicVolumeChange pushes slider edits to the controller and its background AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Audio
{
    public class BgmVolumeController : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            // If no "Music" key is saved, the controller's current bgmVolume is kept.
            General.GameControllerScript.gameController.bgmVolume = PlayerPrefs.GetFloat("Music", General.GameControllerScript.gameController.bgmVolume);
            InitMusic();
        }

        void InitMusic()
        {

            Debug.Log("test"+General.GameControllerScript.gameController.bgmVolume);
            SetMusic(General.GameControllerScript.gameController.bgmVolume);

        }
        void SetMusic(float ms)
        {
            gameObject.GetComponent<Slider>().value = ms;
            PlayerPrefs.SetFloat("Music",ms);
        }
        public void MusicVolumeChange()
        {
            General.GameControllerScript.gameController.bgmVolume=gameObject.GetComponent<Slider>().value;
            General.GameControllerScript.gameController.bgSource.volume=General.GameControllerScript.gameController.bgmVolume;
            SetMusic(General.GameControllerScript.gameController.bgmVolume);
        }
    }
}
