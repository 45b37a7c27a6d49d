using UnityEngine;

public class Entity : MonoBehaviour {

	public bool clickToPickUp;

	bool inInventory;
	Inventory inventory;

	void Start () {
		inventory = GameObject.Find("Inventory").GetComponent<Inventory>();
	}

	public void clickToPickUpTurnOn(){
		clickToPickUp = true;
	}

	void OnTouchDown(Vector2 pos){
		if( inInventory ){
			inventory.setActiveEntity(gameObject);
		}else if( clickToPickUp ){
			inInventory = true;
			inventory.addEntity(gameObject);
		}
	}

	public void removeFromInventory(){
		inventory.removeEntity(gameObject);
		gameObject.SetActive(false);
	}
}
