// Stand-in for UnityEngine.SceneManagement: a load asked for during a frame happens at the end of
// that frame; the current scene's objects are dropped and the host builds the named scene.
// Static fields survive, as in Unity.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string name) { Engine.ask_scene(name); }

		public static AsyncOperation LoadSceneAsync(string name)
		{
			Engine.ask_scene(name);
			return new AsyncOperation();
		}
	}
}

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction { }
}
