// Stand-in for the Unity engine's download and media types: WWW, AssetBundle, Texture2D, Sprite,
// AudioClip, RuntimeAnimatorController, Animator, AudioSource and ParticleSystem.
// Assets are blank placeholders: nothing is decoded, drawn, animated or heard.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace UnityEngine
{
	// Fetches an http(s) or file: URL in the background; the frame loop waits for it.
	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient http = new HttpClient();

		volatile bool done;
		AssetBundle bundle;

		public WWW(string url)
		{
			if (url.StartsWith("file:"))
			{
				// file:///x, file:x and doubled slashes inside the path all name the same file.
				string path = Regex.Replace(url.Substring(5), "/+", "/");
				UnityPlayer.TrackBackgroundWork(Task.Run(() => Fetch(() => Task.FromResult(File.ReadAllBytes(path)))));
			}
			else if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				error = "Cannot connect to destination host";
				done = true;
			}
			else
				UnityPlayer.TrackBackgroundWork(Task.Run(() => Fetch(async () =>
				{
					using HttpResponseMessage response = await http.GetAsync(url);
					if (!response.IsSuccessStatusCode)
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					return await response.Content.ReadAsByteArrayAsync();
				})));
		}

		async Task Fetch(Func<Task<byte[]>> read)
		{
			try
			{
				bytes = await read();
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			done = true;
		}

		public override bool keepWaiting => !done;

		public bool isDone => done;

		public float progress => done ? 1f : 0f;

		public string error { get; private set; }

		public byte[] bytes { get; private set; }

		public string text => bytes == null ? "" : Encoding.UTF8.GetString(bytes);

		public AssetBundle assetBundle => bundle ??= bytes != null && error == null ? new AssetBundle() : null;

		// No image decoding: the texture holds the fetched bytes and has no size.
		public Texture2D texture => new Texture2D(0, 0) { encoded = bytes };

		public void LoadImageIntoTexture(Texture2D tex) => tex.encoded = bytes;
	}

	public class AssetBundle : Object
	{
	}

	public class Texture2D : Object
	{
		internal byte[] encoded;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; }
		public int height { get; }

		public byte[] EncodeToPNG() => encoded;
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;

		// Stand-in only: the state last passed to Play.
		public string PlayedState { get; private set; }

		public void Play(string stateName) => PlayedState = stateName;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;

		// Stand-in only: the clip last passed to PlayOneShot and how many were played.
		public AudioClip LastOneShotClip { get; private set; }
		public int OneShotCount { get; private set; }

		public void PlayOneShot(AudioClip clip)
		{
			LastOneShotClip = clip;
			OneShotCount++;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}
}
