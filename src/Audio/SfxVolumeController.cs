/*
 * Restores the saved "Sfx" preference into the controller's sfxVolume and this object's Slider at
 * Start, and copies each slider change to the controller, its effects AudioSource and the
 * preference.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Audio
{
    public class SfxVolumeController : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
            General.GameControllerScript.gameController.sfxVolume = PlayerPrefs.GetFloat("Sfx", General.GameControllerScript.gameController.sfxVolume);
            InitSfx();    
        }

        void InitSfx()
        {
            SetSfx(General.GameControllerScript.gameController.sfxVolume);

        }

        void SetSfx(float sx)
        {
            gameObject.GetComponent<Slider>().value = sx;
            PlayerPrefs.SetFloat("Sfx",sx);
        }
        public void SfxVolumeChange()
        {
            General.GameControllerScript.gameController.sfxVolume=gameObject.GetComponent<Slider>().value;
            // Start only sets the slider and the preference, so the AudioSource volume changes
            // only here.
            General.GameControllerScript.gameController.sfxSource.volume=General.GameControllerScript.gameController.sfxVolume;
            SetSfx(General.GameControllerScript.gameController.sfxVolume);
        }
    }
}
