using UnityEngine;

public class Exit : MonoBehaviour {

	public string nextLevel;
	public bool isOpen;

	public void openDelayed_05(){
		Invoke("open", 0.5f);
	}

	public void openDelayed_1(){
		Invoke("open", 1f);
	}

	public void openDelayed_2(){
		Invoke("open", 2f);
	}

	void open(){
		isOpen = true;
		GetComponent<AudioSource>().Play();
	}

	void OnTouchDown(Vector2 pos){
		if( isOpen ){
			ScenesManager.Instance.changeScene(nextLevel);
		}
	}
}
