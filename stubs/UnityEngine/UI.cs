// Stand-in for the Unity engine's UI: UnityEngine.UI (Graphic, Text, Image, Button, Slider, ScrollRect,
// GraphicRaycaster) and UnityEngine.Canvas. Nothing is drawn; the host reads the fields and presses
// buttons through onClick.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Canvas : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Slider : MonoBehaviour
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float>
		{
		}

		public float minValue;
		public float maxValue = 1f;
		public SliderEvent onValueChanged = new SliderEvent();
		float m_Value;

		// Clamped to minValue..maxValue; a change calls onValueChanged.
		public float value
		{
			get => m_Value;
			set
			{
				float clamped = Math.Clamp(value, minValue, maxValue);
				if (clamped == m_Value)
					return;
				m_Value = clamped;
				onValueChanged.Invoke(clamped);
			}
		}
	}

	public class ScrollRect : MonoBehaviour
	{
	}

	public class GraphicRaycaster : MonoBehaviour
	{
	}
}
