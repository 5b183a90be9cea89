/*
 * Sets this object's Image to a background chosen by the exact pixel width at Awake. Widths 480
 * and 960 get iPhoneSmall, 1024, 2048 and 2732 get iPad, and every other width gets iPhoneLarge.
 */
using UnityEngine;
using UnityEngine.UI;

namespace General
{
	public class SetBGAsPerDeviceSize : MonoBehaviour 
	{
		public Sprite iPhoneSmall;
		public Sprite iPhoneLarge;
		public Sprite iPad;
		public Sprite texturePath;

		void Awake () 
		{
			if (Screen.width == 480 || Screen.width == 960) 
			{
				texturePath = iPhoneSmall;
			} else if (Screen.width == 1136 || Screen.width == 1334 || Screen.width == 1920) 
			{
				texturePath = iPhoneLarge;
			}
			else if (Screen.width == 2048 || Screen.width == 1024 || Screen.width == 2732) 
			{
				texturePath = iPad;
			}
			else 
			{
				texturePath = iPhoneLarge;
			}

			this.gameObject.GetComponent<Image> ().sprite = texturePath;
		}
	}
}
