// Runs the frames and the guide's commands: tap, back, wait, show, slide, drag, answer, focus, pause,
// network, quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BingoHost
{
	/// <summary>
	/// Runs the emulated player frame by frame and turns text commands into a player's input. Start
	/// resets the player and loads the first scene. Frame advances the player one step and prints
	/// the active scene's name whenever it differs from the last one printed. Execute reads a
	/// command word and one argument, acts through the player, its Input queue or the pop-up
	/// helper, and then usually runs frames so the effects take hold. Show and Describe print the
	/// active hierarchy, one indented line per object.
	/// </summary>
	public class GameHost
	{
		readonly TextWriter output;
		/// <summary>
		/// Name of the scene last printed; null at first, so the first Frame always prints a name.
		/// </summary>
		string sceneShown;

		public GameHost(TextWriter output) { this.output = output; }

		public bool Ended => Application.QuitRequested;

		/// <summary>A new start of the player: the first scene, whose objects last for the whole game.</summary>
		public void Start()
		{
			UnityPlayer.Reset();
			// Cleared so that a quit left over from an earlier run does not end this start at
			// once.
			Application.QuitRequested = false;
			Scenes.Register();
			UnityPlayer.LoadFirstScene(Scenes.First);
			Frame();
		}

		public void Frame()
		{
			UnityPlayer.Frame();
			string scene = SceneManager.GetActiveScene().name;
			if (scene != sceneShown) output.WriteLine("[scene] " + scene);
			sceneShown = scene;
		}

		public void Wait(float seconds)
		{
			// Frame count is seconds over FrameTime, rounded; with a frame time of 0.02, wait 1.5
			// runs 75 frames. The loop stops early once a quit is requested.
			for (int i = 0, n = (int)Math.Round(seconds / UnityPlayer.FrameTime); i < n && !Ended; i++) Frame();
		}

		public void Execute(string line)
		{
			// Splits into at most two parts so that the argument keeps its inner spaces, as slide
			// and drag need.
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			string arg = words.Length > 1 ? words[1].Trim() : null;
			switch (words[0])
			{
				case "tap": Tap(arg); break;
				// Escape is queued only when no pop-up was dismissed; the frame then delivers it.
				case "back": if (!MNP.Dismiss()) Input.QueueKeyDown(KeyCode.Escape); Frame(); break;
				// Invariant culture reads "0.5" the same in every locale; a missing number throws.
				case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "show": Show(arg); break;
				case "slide": Slide(arg); break;
				case "drag": Drag(arg); break;
				case "answer": if (!MNP.Answer(arg)) output.WriteLine("no pop-up has a button " + arg); Frame(); break;
				// One frame with focus lost and one with it regained, so both changes are handled.
				case "focus": UnityPlayer.SendFocus(false); Frame(); UnityPlayer.SendFocus(true); Frame(); break;
				case "pause": UnityPlayer.SendPause(arg == "on"); Frame(); break;
				case "network":
					// Any argument other than "off", including none, turns the network on; no
					// frame runs.
					Application.internetReachability = arg == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
					break;
				case "quit": Application.QuitRequested = true; break;
				default: output.WriteLine("commands: tap PATH, back, wait SECONDS, show [PATH], slide PATH VALUE, drag FROMX TOX, answer BUTTON, focus, pause on|off, network on|off, quit"); break;
			}
		}

		void Tap(string path)
		{
			while (UnityPlayer.StartPending) Frame(); // the event system delivers a tap after the Start calls
			Button button = path == null ? null : GameObject.Find(path)?.GetComponent<Button>();
			GraphicRaycaster raycaster = button == null ? null : button.GetComponentInParent<GraphicRaycaster>();
			// A missing or disabled button is reported as absent.
			if (button == null || !button.enabled) output.WriteLine("no active button " + path);
			else if (!button.interactable || (raycaster != null && !raycaster.enabled) || button.GetComponent<Graphic>()?.raycastTarget == false || UnderWindow(button)) output.WriteLine("button " + path + " does not respond");
			else
			{
				// Calls the click listeners directly rather than simulating a touch, then runs one
				// frame.
				button.onClick.Invoke();
				Frame();
			}
		}

		/// <summary>Whether an open window drawn over the button (a later object in the hierarchy) takes its touch.</summary>
		static bool UnderWindow(Button button)
		{
			Transform[] order = Roots().SelectMany(root => root.GetComponentsInChildren<Transform>()).ToArray();
			// Any object after the button tagged Window counts, including the button's own
			// children. If the button is not found, IndexOf returns -1 and the whole list is
			// scanned.
			return order.Skip(Array.IndexOf(order, button.transform) + 1).Any(t => t.CompareTag("Window"));
		}

		void Slide(string arg)
		{
			string[] parts = (arg ?? "").Split(' ');
			// Needs exactly two words, so a path that contains a space is reported as not found.
			Slider slider = parts.Length == 2 ? GameObject.Find(parts[0])?.GetComponent<Slider>() : null;
			if (slider == null) { output.WriteLine("no active slider " + arg); return; }
			slider.value = float.Parse(parts[1], CultureInfo.InvariantCulture);
			Frame();
		}

		void Drag(string arg)
		{
			// Fewer than two numbers makes the x[1] read below throw.
			float[] x = (arg ?? "").Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
			// The drag runs along the middle of the screen.
			float y = Screen.height / 2f;
			Input.QueueMouse(0, true, new Vector3(x[0], y));
			Input.QueueMouse(0, false, new Vector3(x[1], y));
			while (Input.HasQueuedInput) Frame();
			// One more frame lets the release be handled.
			Frame();
		}

		void Show(string path)
		{
			output.WriteLine("scene " + SceneManager.GetActiveScene().name);
			if (path != null)
			{
				GameObject go = GameObject.Find(path);
				if (go == null) output.WriteLine("no active object " + path);
				else Describe(go, 0);
				return;
			}
			foreach (GameObject root in Roots()) Describe(root, 0);
		}

		static GameObject[] Roots() =>
			UnityPlayer.RootObjects().Where(go => go.activeSelf).ToArray();

		void Describe(GameObject go, int depth)
		{
			var line = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
			Text text = go.GetComponent<Text>();
			// " red" is added only when the colour equals Color.red exactly.
			if (text != null && text.enabled) line.Append(" \"").Append(text.text).Append('"').Append(text.color.Equals(Color.red) ? " red" : "");
			Image image = go.GetComponent<Image>();
			// The sprite is shown only when its name differs from the object's, so the placeholder
			// sprites from Kit stay hidden.
			if (image != null && image.enabled && image.sprite != null && image.sprite.name != go.name) line.Append(" image=").Append(image.sprite.name);
			Button button = go.GetComponent<Button>();
			if (button != null) line.Append(button.interactable ? " [button]" : " [button, not interactable]");
			Slider slider = go.GetComponent<Slider>();
			if (slider != null) line.Append(" value=").Append(slider.value.ToString(CultureInfo.InvariantCulture));
			Animator animator = go.GetComponent<Animator>();
			// The played state is still shown after the animator is disabled, marked as stopped.
			if (animator != null && animator.PlayedState != null) line.Append(" anim=").Append(animator.PlayedState).Append(animator.enabled ? "" : " (stopped)");
			if (animator != null && animator.enabled && animator.runtimeAnimatorController != null) line.Append(" controller=").Append(animator.runtimeAnimatorController.name);
			AudioSource audio = go.GetComponent<AudioSource>();
			if (audio != null && audio.LastOneShotClip != null) line.Append(" played=").Append(audio.LastOneShotClip.name);
			output.WriteLine(line.ToString());
			for (int i = 0; i < go.transform.childCount; i++)
			{
				GameObject child = go.transform.GetChild(i).gameObject;
				// Inactive children and everything under them are left out.
				if (child.activeSelf) Describe(child, depth + 1);
			}
		}
	}
}
