using UnityEngine;

public class TouchManager : MonoBehaviour {

	GameObject touchObj;

	void Update () {
		Vector2 pos = Input.mousePosition;

		if( Input.GetMouseButtonDown(0) ){
			Collider2D col = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			if( col != null ){
				touchObj = col.gameObject;
				touchObj.SendMessage("OnTouchDown", pos);
			}
		}else if( Input.GetMouseButton(0) && touchObj != null ){
			touchObj.SendMessage("OnTouchDrag", pos);
		}

		if( Input.GetMouseButtonUp(0) && touchObj != null ){
			touchObj.SendMessage("OnTouchUp");
			touchObj = null;
		}
	}
}
