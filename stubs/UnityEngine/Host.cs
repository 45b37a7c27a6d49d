// The host entry: not part of Unity. It does the engine's part for a console program or a test: runs frames
// (Awake and Start of new behaviours, Update, due invokes) and moves the pointer that Input shows.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {
		public const float frameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<(double due, MonoBehaviour behaviour, string methodName)> invokes = new List<(double, MonoBehaviour, string)>();
		static double time;
		static bool pointerDown;
		static Vector2 pointer;

		// One frame: behaviours added since the last one that are now active get Awake, then Start; enabled behaviours
		// of active objects get Update; then the invokes that are due run in time order.
		public static void step() {
			Time.deltaTime = frameTime;
			time += frameTime;
			Input.wasPressed = Input.pressed;
			Input.pressed = pointerDown;
			Input.mousePosition = pointer;

			List<MonoBehaviour> ready = starting.FindAll(b => b.gameObject.activeInHierarchy);
			starting.RemoveAll(ready.Contains);
			ready.ForEach(b => b.call("Awake"));
			ready.ForEach(b => b.call("Start"));

			foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()) {
				if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					behaviour.call("Update");
				}
			}

			while (invokes.Count > 0 && invokes[0].due <= time + 0.0001) {
				var next = invokes[0];
				invokes.RemoveAt(0);
				next.behaviour.call(next.methodName);
			}
		}

		public static void run(float seconds) {
			for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--) {
				step();
			}
		}

		public static void press(Vector2 screenPosition) {
			pointerDown = true;
			move(screenPosition);
		}

		public static void move(Vector2 screenPosition) {
			pointer = screenPosition;
			step();
		}

		public static void release() {
			pointerDown = false;
			step();
		}

		internal static void invoke(MonoBehaviour behaviour, string methodName, float delay) {
			double due = time + delay;
			int index = invokes.FindIndex(i => i.due > due);
			invokes.Insert(index < 0 ? invokes.Count : index, (due, behaviour, methodName));
		}

		internal static void unload() {
			objects.ForEach(o => o.unloaded = true);
			objects.Clear();
			starting.Clear();
			invokes.Clear();
		}
	}
}
