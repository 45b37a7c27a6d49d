using UnityEngine;

public class HelpPhoneTilt : MonoBehaviour {

	public void hide(){
		gameObject.SetActive(false);
	}
}
