using UnityEngine;
using Xunit;

public class Level026To034Tests : Room {

	[Fact]
	public void level026DialStoppedOnEachPointOpensTheLock() {
		level("Level026");
		GameObject lockObj = box("lock", 2, -2), dial = obj("dial"), line = obj("line"), point = box("point", 0, 3), label = obj("label");
		lockObj.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Level026Controller controller = lockObj.AddComponent<Level026Controller>();
		controller.dial = dial;
		controller.line = line.AddComponent<Level026Line>();
		controller.pointMain = obj("pointMain");
		controller.lockPart2 = obj("lockPart2");
		controller.label = label.AddComponent<UILabel>();
		controller.audioError = obj("error").GetComponent<AudioSource>();
		controller.audioToolbox = obj("toolbox").GetComponent<AudioSource>();
		controller.audioSwipe = obj("swipe").GetComponent<AudioSource>();
		controller.arrStep = new float[] { 0, 90 };

		touch(lockObj);
		run(0.5f);
		Assert.Equal(1f, lockObj.transform.localScale.x, 3);
		Assert.Equal("2", controller.label.text);
		touch(lockObj);
		run(0.5f);
		float turned = dial.transform.rotation.eulerAngles.z;
		Assert.True(turned > 0);

		meet(line, point);
		touch(lockObj);
		leave(line, point);
		Assert.True(sounds(lockObj));
		run(0.1f);
		Assert.True(dial.transform.rotation.eulerAngles.z < turned);
		Assert.Equal("1", controller.label.text);
		Assert.Equal(90f, controller.pointMain.transform.rotation.eulerAngles.z);
		touch(lockObj);
		Assert.True(controller.audioError.isPlaying);
		run(1.1f);
		Assert.Equal("2", controller.label.text);
		Assert.Equal(0f, dial.transform.rotation.eulerAngles.z);

		touch(lockObj);
		for (int i = 0; i < 2; i++) {
			meet(line, point);
			touch(lockObj);
			leave(line, point);
		}
		Assert.Equal("0", controller.label.text);
		run(1.6f);
		Assert.Equal(-5f, lockObj.transform.localPosition.x, 3);
		opensAfter(0.4f);
	}

	[Fact]
	public void level028BookHelpAndStagesRaiseThePicture() {
		level("Level028");
		GameObject book = box("book", -3, -2), bookMain = obj("bookMain"), hideBook = box("hideBook", 3, -2), help = box("help", -4, 2), helpBg = box("helpBg", 0, 3);
		bookMain.transform.localScale = new Vector3(0, 0, 0);
		book.AddComponent<Level028book>().bookMain = bookMain;
		Level028HideBook hide = hideBook.AddComponent<Level028HideBook>();
		hide.bookInTable = book;
		hide.bookMain = bookMain;
		help.AddComponent<Level028ShowHelpBg>().helpBg = helpBg;
		Level028Controller controller = obj("controller").AddComponent<Level028Controller>();
		controller.helpBg = helpBg;
		GameObject[] stages = { controller.podium = obj("podium"), controller.p1 = obj("p1"), controller.p2 = obj("p2"), controller.ropes = obj("ropes"), controller.p4 = obj("p4") };
		GameObject[] entities = { controller.entWood1 = box("wood1"), controller.entWood2 = box("wood2"), controller.entRope = box("rope"), controller.entPolotno = box("polotno") };
		foreach (GameObject go in stages) {
			go.SetActive(false);
		}
		foreach (GameObject go in entities) {
			go.GetComponent<BoxCollider2D>().enabled = false;
		}

		touch(book);
		run(0.5f);
		Assert.Equal(2f, bookMain.transform.position.y, 3);
		Assert.Equal(1f, bookMain.transform.localScale.x, 3);
		touch(hideBook);
		run(0.5f);
		Assert.Equal(-3f, bookMain.transform.position.x, 3);
		Assert.Equal(0f, bookMain.transform.localScale.x, 3);
		touch(help);
		Assert.True(helpBg.activeSelf);
		run(2f);
		Assert.Equal(0.3f, alpha(helpBg), 3);

		controller.showPodium();
		Assert.False(touchable(helpBg));
		controller.showP1();
		controller.showP2();
		controller.showRope();
		Assert.True(controller.p2.activeSelf && controller.ropes.activeSelf);
		Assert.False(controller.podium.activeSelf || controller.p1.activeSelf);
		foreach (GameObject go in entities) {
			Assert.True(touchable(go));
		}
		controller.showPolotno();
		Assert.False(helpBg.activeSelf || controller.p2.activeSelf);
		opensAfter(2f);
		run(1f);
		Assert.Equal(7f, controller.p4.transform.position.y, 3);
	}

	[Fact]
	public void level029CandleHeldOnBothTorchesShowsTheKey() {
		level("Level029");
		GameObject flashlight = box("flashlight", -3, -2), candle = obj("candle", 0, 1, flashlight), left = box("torchLeft", -2, 2), right = box("torchRight", 2, 2);
		flashlight.AddComponent<DragListener>();
		flashlight.AddComponent<Level029Fleshlight>();
		candle.AddComponent<Level029Candle>();
		Level029Controller controller = obj("controller").AddComponent<Level029Controller>();
		controller.torch1 = obj("torch1");
		controller.torch2 = obj("torch2");
		controller.key = box("key", 1, 0);
		controller.doorLock = box("doorLock", 3, 0);
		controller.audioFire = obj("fire").GetComponent<AudioSource>();
		controller.arrFleshlightPart = new[] { obj("part1"), obj("part2") };
		Host.step();
		Assert.False(touchable(controller.key));

		Host.press(screen(flashlight));
		Host.move(new Vector2(440, 360));
		meet(candle, left);
		run(1f);
		leave(candle, left);
		meet(candle, left);
		run(1.5f);
		Assert.False(controller.torch1.activeSelf);
		run(0.6f);
		Assert.True(controller.torch1.activeSelf && controller.audioFire.isPlaying);
		leave(candle, left);
		run(0.5f);
		Assert.Equal(0.7f, alpha(controller.arrFleshlightPart[1]), 3);
		meet(candle, right);
		run(2.1f);
		Assert.True(controller.torch2.activeSelf && touchable(controller.key));
		run(0.5f);
		Assert.Equal(0f, alpha(controller.arrFleshlightPart[0]), 3);
		Assert.Equal(1f, alpha(controller.key), 3);

		Host.release();
		run(0.4f);
		Assert.False(sounds(flashlight));
		run(0.2f);
		Assert.Equal(-3f, flashlight.transform.position.x, 3);
		Assert.True(sounds(flashlight));
		controller.openDoor();
		opensAfter(1f);
	}

	[Fact]
	public void level030PartsPlacedOnTheirSilhouettesOpenTheExit() {
		level("Level030");
		GameObject book = box("book", -4, 2), s1 = box("s1", 1, 2), s2 = box("s2", 3, 2);
		GameObject[] silhouettes = { s1, s2 };
		book.AddComponent<Level030Book>().arrObj = silhouettes;
		obj("controller").AddComponent<Level030Controller>().arrObj = silhouettes;
		GameObject[] parts = { box("part1", -1, -2), box("part2", 1, -2) };
		for (int i = 0; i < 2; i++) {
			parts[i].AddComponent<DragListener>();
			Level030ColideObj colide = obj("colide", 0, 0, parts[i]).AddComponent<Level030ColideObj>();
			colide.mainObj = silhouettes[i];
			parts[i].AddComponent<Level030Parth>().colideObj = colide;
		}
		Host.step();
		Assert.False(s1.activeSelf);

		touch(book);
		run(1f);
		Assert.True(s1.activeSelf);
		Assert.Equal(0.2f, alpha(s2), 3);

		swipe(parts[0], 100, 200);
		run(0.5f);
		Assert.Equal(-2f, parts[0].transform.position.y, 3);

		for (int i = 0; i < 2; i++) {
			Host.press(screen(parts[i]));
			Host.move(screen(silhouettes[i]));
			meet(parts[i].GetComponentInChildren<Level030ColideObj>().gameObject, silhouettes[i]);
			Host.release();
			Assert.False(parts[i].activeSelf || touchable(silhouettes[i]));
			Assert.True(sounds(silhouettes[i]));
		}
		opensAfter(1.5f);
		Assert.Equal(1f, alpha(s1), 3);
		Assert.True(sounds(GameObject.Find("controller")));
		Assert.True(s1.transform.position.x > 1);
	}

	[Fact]
	public void level031OnlyTheRightCandlesLitOpenTheExit() {
		level("Level031");
		GameObject candle = box("candle", 0, -3);
		candle.AddComponent<DragListener>();
		candle.AddComponent<Level031Candle>();
		Level031Controller controller = obj("controller").AddComponent<Level031Controller>();
		controller.arrFleshlitePart = new[] { obj("part") };
		controller.audioMagic = obj("magic").GetComponent<AudioSource>();
		controller.candleLeft = obj("candleLeft", -1, 0);
		controller.candleRight = obj("candleRight", 1, 0);
		GameObject[] fires = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			fires[i] = box("fire" + (i + 1), i - 3, 1);
			fires[i].GetComponent<SpriteRenderer>().enabled = false;
			box("out" + (i + 1), i - 3, 2).AddComponent<Level031PutOutCandle>().mainCandle = fires[i];
		}
		controller.fire1 = fires[0].GetComponent<SpriteRenderer>();
		controller.fire2 = fires[1].GetComponent<SpriteRenderer>();
		controller.fire3 = fires[2].GetComponent<SpriteRenderer>();
		controller.fire4 = fires[3].GetComponent<SpriteRenderer>();
		controller.fire5 = fires[4].GetComponent<SpriteRenderer>();
		controller.fire6 = fires[5].GetComponent<SpriteRenderer>();
		Host.step();

		foreach (GameObject fire in fires) {
			meet(candle, fire);
			run(2.1f);
			leave(candle, fire);
			Assert.True(fire.GetComponent<SpriteRenderer>().enabled);
			Assert.False(touchable(fire));
		}
		run(0.5f);
		Assert.Equal(0.1f, alpha(controller.arrFleshlitePart[0]), 3);
		run(1.1f);
		Assert.False(exit.isOpen);

		touch(GameObject.Find("out2"));
		Assert.True(touchable(fires[1]));
		Assert.False(controller.audioMagic.isPlaying);
		touch(GameObject.Find("out4"));
		Assert.True(controller.audioMagic.isPlaying);
		run(0.5f);
		Assert.Equal(0.4f, alpha(controller.arrFleshlitePart[0]), 3);
		Assert.Equal(-1.5f, controller.candleLeft.transform.position.x, 3);
		opensAfter(0.5f);
	}

	[Fact]
	public void level032ObjectsDroppedOnTheirTargetsLiftTheCloth() {
		level("Level032");
		Level032Controller controller = obj("controller").AddComponent<Level032Controller>();
		controller.cloth = obj("cloth");
		GameObject[] targets = { box("t1", 1, 2), box("t2", 3, 2) };
		controller.arrObj = new[] { targets[0].GetComponent<SpriteRenderer>(), targets[1].GetComponent<SpriteRenderer>() };
		GameObject[] objects = { box("o1", -2, -2), box("o2", 0, -2) };
		for (int i = 0; i < 2; i++) {
			targets[i].GetComponent<SpriteRenderer>().enabled = false;
			objects[i].AddComponent<Level032DragObj>();
			obj("sensor", 0, 0, objects[i]).AddComponent<Level032ColideObj>().arrColideObj = new[] { targets[i] };
		}

		swipe(objects[0], 100, 100);
		Assert.Equal(-1f, objects[0].transform.position.x, 3);
		Assert.True(sounds(objects[0]));
		Assert.False(controller.arrObj[0].enabled);

		for (int i = 0; i < 2; i++) {
			Host.press(screen(objects[i]));
			Host.move(screen(targets[i]));
			Assert.Equal(targets[i].transform.position.x, objects[i].transform.position.x, 3);
			meet(objects[i].GetComponentInChildren<Level032ColideObj>().gameObject, targets[i]);
			Host.release();
			Assert.True(controller.arrObj[i].enabled && sounds(targets[i]));
			Assert.False(objects[i].activeSelf || touchable(targets[i]));
		}
		run(0.9f);
		Assert.False(sounds(controller.gameObject));
		run(0.2f);
		Assert.True(sounds(controller.gameObject));
		opensAfter(0.9f);
		Assert.Equal(8f, controller.cloth.transform.position.y, 3);
	}

	[Fact]
	public void level033HammerSwingsLaunchTheKeyThatOpensTheLock() {
		level("Level033");
		Level033Controller controller = obj("controller").AddComponent<Level033Controller>();
		GameObject mans = box("mans", -2, 0), point = box("point", 2, 0), key = box("key", 2, 2);
		mans.AddComponent<Level033Man>();
		point.AddComponent<Level033Point>();
		key.AddComponent<Entity>();
		controller.mans = mans;
		controller.point = point;
		controller.key = key;
		controller.hammer = obj("hammer");
		controller.man1 = obj("man1", 0, 0, mans);
		controller.man2 = obj("man2", 0, 0, mans);
		controller.man3 = obj("man3", 0, 0, mans);
		controller.wood = obj("wood");
		controller.helth = obj("helth");
		controller.helth.transform.localScale = new Vector3(0.5f, 1, 1);
		controller.doorLock = box("doorLock", 4, 0);
		controller.pointListener = obj("pointListener");
		foreach (GameObject hidden in new[] { controller.hammer, controller.man2, controller.man3, point }) {
			hidden.SetActive(false);
		}

		touch(mans);
		Assert.True(controller.man1.activeSelf);
		controller.showHammer();
		Assert.True(controller.hammer.activeSelf && sounds(controller.hammer));
		touch(mans);
		touch(mans);
		Assert.True(controller.man3.activeSelf);
		Assert.Equal(15f, controller.wood.transform.localRotation.eulerAngles.z);
		run(1f);
		Assert.True(controller.man1.activeSelf);
		Assert.Equal(0f, controller.wood.transform.localRotation.eulerAngles.z);

		controller.showPoint();
		Assert.False(controller.pointListener.activeSelf);
		Assert.True(point.activeSelf && sounds(controller.gameObject));
		touch(mans);
		touch(mans);
		for (int i = 0; i < 20 && point.transform.position.y < 2.199f; i++) {
			Host.step();
		}
		Assert.Equal(2.2f, point.transform.position.y, 3);
		meet(point, key);
		Assert.True(sounds(key));
		Assert.Same(point.transform, key.transform.parent);
		Assert.False(touchable(mans));
		run(0.5f);
		Assert.Equal(0f, key.transform.position.y, 3);
		touch(key);
		Assert.Same(key, GameObject.Find("Inventory").GetComponent<Inventory>().getActiveEntity());

		controller.doorOpen();
		Assert.False(touchable(controller.doorLock));
		opensAfter(1f);
	}

	[Fact]
	public void level034OpenDoorOpensTheExit() {
		level("Level034");
		GameObject doorLock = box("doorLock");
		doorLock.AddComponent<Level034DoorLock>().openDoor();
		Assert.False(touchable(doorLock));
		Assert.True(sounds(doorLock));
		opensAfter(1f);
	}
}
