// The host's building blocks for scenes: named objects, blank art and Inspector-style button wiring.
using UnityEngine;
using UnityEngine.UI;

namespace BingoHost
{
	/// <summary>
	/// Creates scene objects for the Scenes builders. Each object is named, and can be parented,
	/// tagged and made inactive. Pictures and buttons get a placeholder sprite named after their
	/// object. Btn adds a persistent click listener that names a method on a target.
	/// </summary>
	public static class Kit
	{
		public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
		{
			var go = new GameObject(name);
			// With worldPositionStays false, the child keeps its local placement.
			if (parent != null) go.transform.SetParent(parent.transform, false);
			if (tag != null) go.tag = tag;
			// Deactivated only after parenting and tagging.
			if (!active) go.SetActive(false);
			return go;
		}

		public static T Obj<T>(string name, GameObject parent = null, bool active = true, string tag = null) where T : Component =>
			Obj(name, parent, active, tag).AddComponent<T>();

		public static Text Label(string name, GameObject parent, string text = "", bool active = true)
		{
			Text t = Obj<Text>(name, parent, active);
			t.text = text;
			return t;
		}

		public static Image Picture(string name, GameObject parent, bool active = true)
		{
			Image i = Obj<Image>(name, parent, active);
			i.sprite = Blank(name);
			return i;
		}

		/// <summary>A button wired as in the Inspector: its click calls method on target, with arg when given.</summary>
		public static Button Btn(string name, GameObject parent, Object target, string method, Object arg = null, bool active = true)
		{
			GameObject go = Obj(name, parent, active);
			go.AddComponent<Image>().sprite = Blank(name);
			Button b = go.AddComponent<Button>();
			// With a null target, the button gets no persistent listener; the caller adds its own.
			if (target != null) b.onClick.AddPersistentListener(target, method, arg);
			return b;
		}

		/// <summary>
		/// Each call makes a new asset that carries only a name.
		/// </summary>
		public static Sprite Blank(string name) => new Sprite { name = name };
		public static AudioClip Clip(string name) => new AudioClip { name = name };
		public static RuntimeAnimatorController Controller(string name) => new RuntimeAnimatorController { name = name };
	}
}
