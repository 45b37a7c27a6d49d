// Stand-in for Unity's scene loading: loading a level unloads every object and invoke of the current one,
// then raises sceneLoaded, where the host lays out the new level's objects.
using System;

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene activeScene;

		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene() {
			return activeScene;
		}

		public static void LoadScene(string sceneName) {
			Host.unload();
			activeScene = new Scene { name = sceneName };
			sceneLoaded?.Invoke(activeScene);
		}
	}
}
