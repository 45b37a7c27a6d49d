using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartLevel : MonoBehaviour {

	void OnTouchDown(Vector2 pos){
		restartLevel();
	}

	public void restartLevel(){
		ScenesManager.Instance.changeScene(SceneManager.GetActiveScene().name);
	}
}
