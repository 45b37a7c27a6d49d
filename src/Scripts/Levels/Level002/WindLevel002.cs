using UnityEngine;

public class WindLevel002 : MonoBehaviour {

	public bool isRedy;

	void OnTouchDown(Vector2 pos){
		isRedy = true;
		FindObjectOfType<Level002Controller>().checkFinish();
	}
}
