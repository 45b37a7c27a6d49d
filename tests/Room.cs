// Lays out a level's objects as its scene would and plays it as the game does: touches with the pointer through
// TouchManager, frames and invokes through the host entry, physics messages where the engine would send them.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Room {
	protected Exit exit;

	protected void level(string name) {
		SceneManager.LoadScene(name);
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<TouchManager>();
		camera.transform.position = new Vector3(0, 0, -10);
		new GameObject("ScenesManager").AddComponent<ScenesManager>();
		obj("Inventory", -6, -3).AddComponent<Inventory>();
		box("restart_button", -6, 3).AddComponent<RestartLevel>();
		exit = box("Exit", 6, 3).AddComponent<Exit>();
		exit.nextLevel = "next";
	}

	protected static GameObject obj(string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		go.AddComponent<SpriteRenderer>();
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	protected static GameObject box(string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = obj(name, x, y, parent);
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	protected static Vector2 screen(GameObject go) {
		return Camera.main.WorldToScreenPoint(go.transform.position);
	}

	protected static void touch(GameObject go) {
		Host.press(screen(go));
		Host.release();
	}

	protected static void swipe(GameObject go, float dx, float dy) {
		Vector2 start = screen(go);
		Host.press(start);
		Host.move(new Vector2(start.x + dx, start.y + dy));
		Host.release();
	}

	protected static void meet(GameObject go, GameObject other) {
		go.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
	}

	protected static void leave(GameObject go, GameObject other) {
		go.SendMessage("OnTriggerExit2D", other.GetComponent<Collider2D>());
	}

	protected static void run(float seconds) {
		Host.run(seconds);
	}

	protected static bool sounds(GameObject go) {
		return go.GetComponent<AudioSource>().isPlaying;
	}

	protected static bool touchable(GameObject go) {
		return go.GetComponent<Collider2D>().enabled;
	}

	protected static float alpha(GameObject go) {
		return go.GetComponent<SpriteRenderer>().color.a;
	}

	protected void opensAfter(float seconds) {
		run(seconds - 0.1f);
		Assert.False(exit.isOpen);
		run(0.2f);
		Assert.True(exit.isOpen);
	}
}
