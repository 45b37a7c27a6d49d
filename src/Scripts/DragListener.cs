using UnityEngine;

public class DragListener : MonoBehaviour {

	public bool lockX;
	public bool lockY;

	Vector3 touchOffset;

	void OnTouchDown(Vector2 pos){
		touchOffset = transform.position - Camera.main.ScreenToWorldPoint(pos);
	}

	void OnTouchDrag(Vector2 pos){
		Vector3 dragPos = Camera.main.ScreenToWorldPoint(pos) + touchOffset;
		transform.position = new Vector3(lockX ? transform.position.x : dragPos.x, lockY ? transform.position.y : dragPos.y, transform.position.z);
	}
}
