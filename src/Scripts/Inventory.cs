using System.Collections.Generic;
using UnityEngine;

public class Inventory : MonoBehaviour {

	List<GameObject> entities = new List<GameObject>();
	GameObject activeEntity;

	public void addEntity(GameObject entity){
		entities.Add(entity);
		entity.transform.parent = transform;
		entity.transform.localPosition = new Vector3(entities.Count - 1, 0, 0);
		activeEntity = entity;
	}

	public void setActiveEntity(GameObject entity){
		activeEntity = entity;
	}

	public GameObject getActiveEntity(){
		return activeEntity;
	}

	public void removeEntity(GameObject entity){
		entities.Remove(entity);
		if( activeEntity == entity ){
			activeEntity = null;
		}
	}
}
