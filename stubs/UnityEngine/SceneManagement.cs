// Stand-in for the Unity engine's scene management: scenes are built by the builders the host registers.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
		public bool IsValid() => name != null;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => UnityPlayer.ActiveScene;
		public static void LoadScene(string sceneName) => UnityPlayer.RequestLoad(sceneName);
		public static void LoadScene(int sceneBuildIndex) => UnityPlayer.RequestLoad(UnityPlayer.SceneName(sceneBuildIndex));
	}
}
