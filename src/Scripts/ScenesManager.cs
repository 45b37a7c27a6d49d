using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenesManager : MonoBehaviour {

	public static ScenesManager Instance;

	void Awake () {
		Instance = this;
	}

	public void changeScene(string sceneName){
		SceneManager.LoadScene(sceneName);
	}
}
