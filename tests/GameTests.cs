using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests : Room {

	class Touches : MonoBehaviour {
		public List<string> got = new List<string>();

		void OnTouchDown(Vector2 pos) { got.Add("down " + pos.x); }
		void OnTouchDrag(Vector2 pos) { got.Add("drag " + pos.x); }
		void OnTouchUp() { got.Add("up"); }
	}

	[Fact]
	public void touchGivesDownDragUpToTheObjectUnderThePointerOnly() {
		level("Game");
		Touches target = box("target", 1, 1).AddComponent<Touches>();
		GameObject off = box("off", -2, 1);
		off.GetComponent<BoxCollider2D>().enabled = false;
		Touches offTouches = off.AddComponent<Touches>();

		swipe(off, 30, 0);
		Host.press(new Vector2(900, 200));
		Host.release();
		Assert.Empty(offTouches.got);
		Assert.Empty(target.got);

		swipe(target.gameObject, 30, 0);
		Assert.Equal(new[] { "down 740", "drag 770", "up" }, target.got);
	}

	[Fact]
	public void openExitLoadsItsNextLevelAndClosedDoesNothing() {
		level("Game");
		touch(exit.gameObject);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);

		exit.openDelayed_05();
		opensAfter(0.5f);
		Assert.True(sounds(exit.gameObject));
		touch(exit.gameObject);
		Assert.Equal("next", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void restartButtonLoadsTheActiveLevelAgain() {
		level("Level014");
		touch(GameObject.Find("restart_button"));
		Assert.Equal("Level014", SceneManager.GetActiveScene().name);
		Assert.Null(GameObject.Find("Exit"));
	}

	[Fact]
	public void inventoryHoldsPickableEntitiesAndUsesThemUp() {
		level("Game");
		Inventory inventory = GameObject.Find("Inventory").GetComponent<Inventory>();
		GameObject key = box("key", 1, 0), hammer = box("hammer", 3, 0);
		key.AddComponent<Entity>().clickToPickUp = true;
		Entity hammerEntity = hammer.AddComponent<Entity>();

		touch(key);
		Assert.Same(key, inventory.getActiveEntity());
		touch(hammer);
		Assert.Same(key, inventory.getActiveEntity());

		hammerEntity.clickToPickUpTurnOn();
		touch(hammer);
		Assert.Same(hammer, inventory.getActiveEntity());
		touch(key);
		Assert.Same(key, inventory.getActiveEntity());

		key.GetComponent<Entity>().removeFromInventory();
		Assert.False(key.activeSelf);
		Assert.Null(inventory.getActiveEntity());
	}

	[Fact]
	public void dragListenerFollowsTheFingerAndKeepsALockedAxis() {
		level("Game");
		GameObject go = box("wire", 1, 1);
		DragListener drag = go.AddComponent<DragListener>();
		drag.lockY = true;

		swipe(go, 100, 50);
		Assert.Equal(2f, go.transform.position.x, 3);
		Assert.Equal(1f, go.transform.position.y, 3);
	}
}
