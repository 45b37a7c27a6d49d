using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Room {

	[Fact]
	public void level001KeyFallsFromTheBulbAndOpensTheLock() {
		level("Level001");
		GameObject controller = obj("controller", 0, 1), key = box("key", 2, 3), bulbe = obj("bulbe", 0, 2), sceneLock = obj("lock", 4, 0);
		Level001Controller level001 = controller.AddComponent<Level001Controller>();
		level001.key = key;
		level001.bulbe = bulbe;
		level001.sceneLock = sceneLock;
		Host.step();
		Assert.False(touchable(key));

		level001.keyShow();
		Assert.True(sounds(bulbe));
		run(0.4f);
		Assert.False(touchable(key));
		run(0.2f);
		Assert.Same(controller.transform, key.transform.parent);
		Assert.Equal(-1.1f, key.transform.localPosition.y, 3);
		Assert.Equal(0f, bulbe.transform.localScale.x);
		Assert.True(touchable(key));
		Assert.False(bulbe.activeSelf);

		level001.openDoor();
		Assert.True(sounds(controller));
		Assert.False(sceneLock.activeSelf);
		opensAfter(0.5f);
	}

	[Fact]
	public void level002BothWindsLowerTheGargoyleOnce() {
		level("Level002");
		GameObject gargule = obj("gargule", 0, 2), wind1 = box("wind1", -2, 0), wind2 = box("wind2", 2, 0);
		Level002Controller controller = obj("controller").AddComponent<Level002Controller>();
		controller.wind1 = wind1.AddComponent<WindLevel002>();
		controller.wind2 = wind2.AddComponent<WindLevel002>();
		controller.gargule = gargule;

		touch(wind1);
		run(1.2f);
		Assert.False(exit.isOpen);
		Assert.False(sounds(gargule));

		touch(wind2);
		Assert.True(sounds(gargule));
		opensAfter(1f);
		touch(wind1);
		run(2f);
		Assert.Equal(-2f, gargule.transform.position.y, 3);
	}

	[Fact]
	public void level006VaseBreaksIceBreaksAndTheLockOpens() {
		level("Level006");
		GameObject help = obj("HelpPhoneTilt"), vase = obj("vase"), vase2 = obj("vase2"), ice = obj("ice"), key = box("key", 1, 0), doorLock = obj("doorLock");
		help.AddComponent<HelpPhoneTilt>();
		vase.AddComponent<Animator>();
		foreach (GameObject hidden in new[] { vase2, ice, key, doorLock }) {
			hidden.SetActive(false);
		}
		key.GetComponent<BoxCollider2D>().enabled = false;
		Level006Controller controller = obj("controller").AddComponent<Level006Controller>();
		controller.vase = vase;
		controller.vase2 = vase2;
		controller.ice = ice;
		controller.key = key;
		controller.doorLock = doorLock;
		controller.toolboxAudio = obj("toolbox").GetComponent<AudioSource>();
		controller.breakeAudio = obj("breake").GetComponent<AudioSource>();
		Host.step();

		controller.showVase2();
		Assert.False(help.activeSelf);
		run(0.4f);
		Assert.True(vase.activeSelf);
		run(0.2f);
		Assert.True(vase2.activeSelf && ice.activeSelf && key.activeSelf);
		Assert.False(vase.activeSelf);
		Assert.True(sounds(controller.gameObject));

		controller.breakeIce();
		Assert.False(ice.activeSelf);
		Assert.True(touchable(key) && doorLock.activeSelf && controller.breakeAudio.isPlaying);

		controller.openDoor();
		Assert.False(doorLock.activeSelf);
		Assert.True(controller.toolboxAudio.isPlaying);
		opensAfter(1f);
	}

	static manLevel008 man(string name, float x, int speed) {
		GameObject go = obj(name, x, 0);
		manLevel008 man = go.AddComponent<manLevel008>();
		man.man_block = obj(name + "_block", 0, 0, go);
		man.man_attack = obj(name + "_attack", 0, 0, go);
		man.blood = obj(name + "_blood", 0, 0, go);
		man.speed = speed;
		return man;
	}

	Level008Controller level008() {
		level("Level008");
		Level008Controller controller = box("fight", 0, 0).AddComponent<Level008Controller>();
		controller.GetComponent<BoxCollider2D>().enabled = false;
		controller.man1 = man("man1", -1, 1);
		controller.man2 = man("man2", 1, -1);
		controller.man1.gameObject.SetActive(false);
		controller.man1First = obj("man1First", -1, 0);
		controller.sword = obj("sword");
		controller.shild = obj("shild");
		controller.help = obj("help");
		controller.helth1 = obj("helth1");
		controller.helth2 = obj("helth2");
		controller.l1 = obj("l1", 0, 0, controller.helth1);
		controller.l2 = obj("l2", 0, 0, controller.helth2);
		foreach (GameObject hidden in new[] { controller.sword, controller.shild, controller.help }) {
			hidden.SetActive(false);
		}
		Host.step();
		controller.addSword();
		run(1.1f);
		Assert.False(controller.man1.gameObject.activeSelf);
		controller.addShild();
		run(1.1f);
		Assert.True(controller.man1.gameObject.activeSelf && controller.help.activeSelf && touchable(controller.gameObject));
		Assert.False(controller.man1First.activeSelf);
		return controller;
	}

	[Fact]
	public void level008SwipesBeatMan2WhileBlocksStopHisStrikes() {
		Level008Controller controller = level008();
		manLevel008 man2 = controller.man2;
		for (int i = 0; controller.help.activeSelf; i++) {
			Assert.True(i < 100);
			float before = controller.l2.transform.localScale.x;
			swipe(controller.gameObject, 40, 0);
			if (!controller.help.activeSelf) {
				break;
			}
			bool blocked = man2.isBlock;
			run(0.5f);
			Assert.Equal(blocked ? before : System.Math.Max(0, before - 0.1f), controller.l2.transform.localScale.x, 3);
			for (int t = 0; t < 120 && !man2.man_attack.activeSelf; t++) {
				Host.step();
			}
			swipe(controller.gameObject, -40, 0);
			run(0.5f);
			Assert.Equal(1f, controller.l1.transform.localScale.x);
		}
		Assert.False(touchable(controller.gameObject));
		opensAfter(2f);
		Assert.False(man2.gameObject.activeSelf);
		Assert.Equal(0f, controller.l2.transform.localScale.x);
	}

	[Fact]
	public void level008Man1BeatenReloadsTheLevel() {
		Level008Controller controller = level008();
		controller.l1.transform.localScale = new Vector3(0.1f, 1, 1);
		swipe(controller.gameObject, 40, 0);
		run(2.8f);
		Assert.Equal(0f, controller.l1.transform.localScale.x);
		Assert.False(touchable(controller.gameObject));
		Assert.NotNull(GameObject.Find("Exit"));
		run(2.6f);
		Assert.Null(GameObject.Find("Exit"));
		Assert.Equal("Level008", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void level009WireFillsBothBarrelsAndOpensTheExit() {
		level("Level009");
		Level009Controller controller = obj("controller").AddComponent<Level009Controller>();
		GameObject wire = box("wire", 0, 0), paint1 = box("paint1", 3, -1), paint2 = box("paint2", 4, -1);
		wire.AddComponent<DragListener>().lockX = true;
		WireLevel009 wireScript = wire.AddComponent<WireLevel009>();
		wireScript.barel1Y = 1;
		wireScript.barel2Y = 2;
		wireScript.controller = controller;
		controller.wire = wire;
		controller.barel1 = obj("barel1");
		controller.barel2 = obj("barel2");
		controller.barelListener = obj("barelListener");
		controller.barel1.SetActive(false);
		controller.barel2.SetActive(false);
		paint1.AddComponent<Entity>().clickToPickUp = true;
		paint2.AddComponent<Entity>().clickToPickUp = true;

		swipe(wire, 0, 250);
		run(1f);
		Assert.Equal(2f, wire.transform.position.y, 2);
		run(0.5f);
		Assert.Equal(1f, wire.transform.position.y, 2);
		run(0.5f);
		Assert.Equal(0f, wire.transform.position.y, 2);
		swipe(wire, 0, 50);
		run(0.6f);
		Assert.Equal(0f, wire.transform.position.y, 2);

		touch(paint1);
		controller.showBarel();
		Assert.False(controller.barel1.activeSelf);
		Host.press(screen(wire));
		Host.move(new Vector2(640, 510));
		controller.showBarel();
		Host.release();
		Assert.True(controller.barel1.activeSelf && sounds(controller.gameObject));
		Assert.False(paint1.activeSelf);

		touch(paint2);
		Host.press(screen(wire));
		Host.move(new Vector2(640, 610));
		controller.showBarel();
		Host.release();
		Assert.True(controller.barel2.activeSelf);
		Assert.False(paint2.activeSelf || controller.barelListener.activeSelf);
		opensAfter(1f);
	}

	[Fact]
	public void level010RubbingTheLampBringsTheJinnWithTheKey() {
		level("Level010");
		GameObject room = obj("room"), jin = obj("jin", 0, 2, room), key = box("key", 0, 0, jin), doorLock = box("doorLock", 3, 0), lamp = box("lamp", -2, -1);
		jin.AddComponent<Animator>();
		doorLock.SetActive(false);
		key.GetComponent<BoxCollider2D>().enabled = false;
		LampLevel010 lampScript = lamp.AddComponent<LampLevel010>();
		lampScript.jin = jin;
		lampScript.key = key;
		lampScript.doorLock = doorLock;
		lampScript.audioClick = lamp.AddComponent<AudioSource>();
		Host.step();

		Vector2 pressed = screen(lamp);
		Host.press(pressed);
		Assert.True(lampScript.audioClick.isPlaying);
		for (int i = 0; i < 7; i++) {
			Host.move(new Vector2(pressed.x + (i % 2 == 0 ? 30 : -30), pressed.y));
			Assert.Equal(i == 6, sounds(jin));
			Assert.Equal(i == 6, doorLock.activeSelf);
		}
		Host.release();
		run(1.4f);
		Assert.False(touchable(key));
		run(0.2f);
		Assert.Same(room.transform, key.transform.parent);
		Assert.True(touchable(key));

		lampScript.openDoor();
		Assert.False(touchable(doorLock));
		Assert.True(sounds(doorLock));
		opensAfter(1f);
	}

	[Fact]
	public void level011DeskFallingOnTheFloorOpensTheExit() {
		level("Level011");
		GameObject desk = box("desk"), floor = obj("floor", 0, -3);
		Rigidbody2D body = desk.AddComponent<Rigidbody2D>();
		DragListener drag = desk.AddComponent<DragListener>();
		DeskLevel011 deskScript = desk.AddComponent<DeskLevel011>();
		deskScript.metal1 = obj("metal1");
		deskScript.metal2 = obj("metal2");

		Host.press(screen(desk));
		Assert.True(body.isKinematic);
		Host.release();
		Assert.False(body.isKinematic);

		desk.SendMessage("OnCollisionEnter2D", new Collision2D(obj("wall")));
		Assert.True(sounds(desk));
		run(1.1f);
		Assert.False(exit.isOpen || drag.lockX);

		desk.SendMessage("OnCollisionEnter2D", new Collision2D(floor));
		Assert.True(drag.lockX && drag.lockY);
		opensAfter(1f);
		Assert.True(deskScript.metal1.activeSelf);
		run(0.2f);
		Assert.False(deskScript.metal1.activeSelf || deskScript.metal2.activeSelf);
	}

	[Fact]
	public void level012PulledDownTheCatchOpensOnTheBody() {
		level("Level012");
		GameObject latch = box("catch"), point1 = obj("point1"), point2 = obj("point2"), body = box("body_part2", 0, -3);
		point2.SetActive(false);
		DragListener drag = latch.AddComponent<DragListener>();
		drag.lockX = true;
		CatchLevel012 catchScript = latch.AddComponent<CatchLevel012>();
		catchScript.point1 = point1;
		catchScript.point2 = point2;

		swipe(latch, 20, -30);
		Assert.True(drag.lockX && point1.activeSelf);
		Assert.False(point2.activeSelf || sounds(latch));
		Assert.Equal(0f, latch.transform.position.x);

		swipe(latch, 0, -50);
		Assert.False(drag.lockX || point1.activeSelf);
		Assert.True(point2.activeSelf && sounds(latch));

		meet(latch, body);
		Assert.False(touchable(latch));
		opensAfter(1f);
	}

	[Fact]
	public void level013FourSparksDropTheBottleThatBreaksIntoTheKey() {
		level("Level013");
		Level013Controller controller = obj("controller").AddComponent<Level013Controller>();
		GameObject room = obj("room"), shelf = obj("shelf", 0, 2, room), bottle = box("bottle", 0, 3, shelf), stone = box("stoun", -3, 0), box1 = box("box", 3, 0);
		GameObject part1 = obj("part1", 0, 0, bottle), part2 = obj("part2", 0, 0, bottle), key = box("key", 0, 0, bottle);
		controller.box1 = box1;
		controller.box2 = box("box2", 3, 0);
		controller.sparks = obj("sparks");
		controller.sparks.AddComponent<Animator>();
		controller.bottle = bottle;
		controller.doorLock = box("doorLock", 4, 0);
		controller.box2.SetActive(false);
		controller.doorLock.SetActive(false);
		bottle.GetComponent<BoxCollider2D>().enabled = false;
		key.GetComponent<BoxCollider2D>().enabled = false;
		stone.AddComponent<DragListener>();
		stone.AddComponent<Level013Stoun>().controller = controller;
		BottleLevel013 bottleScript = bottle.AddComponent<BottleLevel013>();
		bottleScript.part1 = part1;
		bottleScript.part2 = part2;
		bottleScript.key = key;
		bottleScript.controller = controller;

		swipe(stone, 100, 150);
		run(0.6f);
		Assert.Equal(-2f, stone.transform.position.x, 3);
		Assert.Equal(0f, stone.transform.position.y, 3);

		for (int i = 0; i < 3; i++) {
			meet(stone, box1);
		}
		Assert.True(sounds(controller.sparks) && box1.activeSelf);
		run(1.1f);
		Assert.False(touchable(bottle));
		meet(stone, box1);
		Assert.False(box1.activeSelf);
		Assert.True(controller.box2.activeSelf);
		run(1.1f);
		Assert.Equal(4.7f, bottle.transform.localPosition.y, 3);
		Assert.True(touchable(bottle));

		meet(bottle, controller.box2);
		Assert.True(sounds(part2) && bottle.activeSelf);
		meet(bottle, stone);
		Assert.False(bottle.activeSelf);
		Assert.True(sounds(part1));
		run(1.1f);
		foreach (GameObject fallen in new[] { part1, part2, key }) {
			Assert.Same(room.transform, fallen.transform.parent);
			Assert.Equal(-1.5f, fallen.transform.position.y, 3);
		}
		Assert.True(touchable(key) && controller.doorLock.activeSelf);

		controller.openDoor();
		Assert.False(touchable(controller.doorLock));
		opensAfter(1f);
	}

	static BoxLevel014 box014(string name, float x, float y, int step) {
		GameObject go = box(name, x, y);
		BoxLevel014 boxScript = go.AddComponent<BoxLevel014>();
		boxScript.activeObj = obj(name + "_active", 0, 0, go);
		boxScript.inactiveObj = obj(name + "_inactive", 0, 0, go);
		boxScript.arrNumber = new[] { obj(name + "_1", 0, 0, go), obj(name + "_2", 0, 0, go) };
		boxScript.step = step;
		return boxScript;
	}

	static GameObject point014(string name, float x, float y) {
		GameObject go = box(name, x, y);
		CheckPointLevel014 point = go.AddComponent<CheckPointLevel014>();
		point.checkPoint = obj(name + "_mark", 0, 0, go);
		point.isCheckPointShow = true;
		return go;
	}

	Level014Controller level014(params BoxLevel014[] boxes) {
		Level014Controller controller = obj("Items").AddComponent<Level014Controller>();
		controller.arrBox = boxes;
		controller.errorAudio = obj("error").GetComponent<AudioSource>();
		Host.step();
		return controller;
	}

	[Fact]
	public void level014BoxesPushedOntoTheirPointsOpenTheExit() {
		level("Level014");
		BoxLevel014 a = box014("boxA", 0, 0, 1), b = box014("boxB", 1, 0, 0);
		GameObject p1 = point014("point1", 2, 0), p2 = point014("point2", 1, 0);
		Level014Controller controller = level014(a, b);
		meet(b.gameObject, p2);
		Assert.True(b.activeObj.activeSelf && sounds(b.activeObj));
		Assert.True(a.arrNumber[0].activeSelf);

		swipe(a.gameObject, 10, 0);
		Assert.Equal(1, a.step);
		swipe(a.gameObject, 40, 0);
		Assert.Equal(0, a.step);
		Assert.False(a.arrNumber[0].activeSelf || controller.isAllBoxesActive);
		meet(a.gameObject, b.gameObject);
		leave(b.gameObject, p2);
		meet(b.gameObject, p1);
		run(0.5f);
		Assert.Equal(1f, a.transform.position.x, 3);
		Assert.Equal(2f, b.transform.position.x, 3);
		Assert.True(b.activeObj.activeSelf && !exit.isOpen);

		meet(a.gameObject, p2);
		Assert.True(a.activeObj.activeSelf && controller.isFinish);
		opensAfter(2f);
	}

	[Fact]
	public void level014BoxIntoABorderRestartsTheLevel() {
		level("Level014");
		BoxLevel014 a = box014("boxA", 0, 0, 2), b = box014("boxB", 2, 0, 1);
		Level014Controller controller = level014(a, b);
		swipe(a.gameObject, 0, 40);
		swipe(b.gameObject, 0, 40);
		Assert.Equal(1, b.step);
		meet(a.gameObject, box("border_top", 0, 1));
		Assert.True(controller.errorAudio.isPlaying);
		run(0.4f);
		Assert.NotNull(GameObject.Find("Exit"));
		run(0.2f);
		Assert.Equal(0f, a.transform.localScale.x);
		Assert.Null(GameObject.Find("Exit"));
		Assert.Equal("Level014", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void level018HandleTurnsOnlyWithNoLockOnTheDoorLock() {
		level("Level018");
		GameObject doorLock = box("doorLock"), handle = box("handle", 1, 0);
		HandleLockLevel018 lock1 = box("lock1", -1, 0).AddComponent<HandleLockLevel018>(), lock2 = box("lock2", -2, 0).AddComponent<HandleLockLevel018>();
		Level018Controller controller = obj("controller").AddComponent<Level018Controller>();
		controller.arrLock = new[] { lock1, lock2 };
		controller.handle = handle;
		Host.step();

		meet(lock1.gameObject, doorLock);
		Assert.True(sounds(lock1.gameObject));
		controller.checkFinish();
		run(1.1f);
		Assert.False(exit.isOpen);
		Assert.True(touchable(handle) && touchable(lock1.gameObject));

		leave(lock1.gameObject, doorLock);
		controller.checkFinish();
		Assert.False(touchable(handle) || touchable(lock1.gameObject) || touchable(lock2.gameObject));
		Assert.True(sounds(controller.gameObject));
		opensAfter(1f);
	}
}
