// Stand-in for Unity's scene loading (namespace UnityEngine.SceneManagement): scenes are the
// builders that the host added to PlayerLoop.

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>At the end of the frame, or at once outside one.</summary>
		public static void LoadScene(string sceneName)
		{
			PlayerLoop.Load(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = PlayerLoop.activeScene };
		}
	}
}
