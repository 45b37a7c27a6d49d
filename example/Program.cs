// Plays Level010 as a console program, doing the engine's part: it lays out the room as the level's scene does,
// then plays it with the pointer through the host entry and prints what each step did.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program {

	static GameObject touchable(string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<AudioSource>();
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static Vector2 screen(GameObject go) {
		return Camera.main.WorldToScreenPoint(go.transform.position);
	}

	static void touch(GameObject go) {
		Host.press(screen(go));
		Host.release();
	}

	static void Main() {
		SceneManager.sceneLoaded += scene => Console.WriteLine("Level loaded: " + scene.name);
		SceneManager.LoadScene("Level010");

		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchManager>();
		camera.transform.position = new Vector3(0, 0, -10);
		new GameObject("ScenesManager").AddComponent<ScenesManager>();
		GameObject exit = touchable("Exit", 5, 0);
		exit.AddComponent<Exit>().nextLevel = "Level011";
		GameObject inventory = new GameObject("Inventory");
		inventory.AddComponent<Inventory>();
		inventory.transform.position = new Vector3(-4, -3, 0);

		GameObject room = new GameObject("room");
		GameObject jin = new GameObject("jin");
		jin.AddComponent<AudioSource>();
		jin.AddComponent<Animator>();
		jin.transform.parent = room.transform;
		jin.transform.position = new Vector3(0, 2, 0);
		GameObject key = touchable("key", 0, 2);
		key.transform.parent = jin.transform;
		key.GetComponent<BoxCollider2D>().enabled = false;
		key.AddComponent<Entity>().clickToPickUp = true;
		GameObject doorLock = touchable("doorLock", 4, 0);
		doorLock.SetActive(false);
		GameObject lamp = touchable("lamp", -2, -1);
		LampLevel010 lampScript = lamp.AddComponent<LampLevel010>();
		lampScript.jin = jin;
		lampScript.key = key;
		lampScript.doorLock = doorLock;
		lampScript.audioClick = lamp.AddComponent<AudioSource>();
		Host.step();

		Vector2 pressed = screen(lamp);
		Host.press(pressed);
		Console.WriteLine("Pressed the lamp: click " + (lampScript.audioClick.isPlaying ? "heard" : "silent"));
		for (int i = 0; i < 7; i++) {
			Host.move(new Vector2(pressed.x + (i % 2 == 0 ? 30 : -30), pressed.y));
		}
		Host.release();
		Console.WriteLine("Rubbed the lamp 7 times: jinn sounds: " + jin.GetComponent<AudioSource>().isPlaying + ", door lock shown: " + doorLock.activeSelf);
		Host.run(1.5f);
		Console.WriteLine("1.5 s later: key under the jinn's parent: " + (key.transform.parent == room.transform) + ", key can be touched: " + key.GetComponent<BoxCollider2D>().enabled);
		touch(key);
		Console.WriteLine("Touched the key: active entity in the inventory: " + inventory.GetComponent<Inventory>().getActiveEntity().name);
		lampScript.openDoor();
		Console.WriteLine("Key used on the lock (openDoor): lock sounds: " + doorLock.GetComponent<AudioSource>().isPlaying + ", exit open: " + exit.GetComponent<Exit>().isOpen);
		Host.run(1f);
		Console.WriteLine("1 s later: exit open: " + exit.GetComponent<Exit>().isOpen);
		touch(exit);
	}
}
