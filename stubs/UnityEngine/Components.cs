// Stand-in for Unity's built-in components, pointer input and 2D physics queries: only the members the game's
// scripts call. Nothing is rendered, played or simulated; a component keeps the state the scripts set.
using System.Linq;

namespace UnityEngine {

	// The camera looks along +z; 100 screen pixels make a world unit and the screen's centre is on the camera.
	public class Camera : Behaviour {
		const float pixelsPerUnit = 100, centreX = 640, centreY = 360;

		public static Camera main { get { return FindObjectOfType<Camera>(); } }

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - centreX) / pixelsPerUnit, c.y + (position.y - centreY) / pixelsPerUnit, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3(centreX + (position.x - c.x) * pixelsPerUnit, centreY + (position.y - c.y) * pixelsPerUnit, position.z - c.z);
		}
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D {
		public Collision2D(GameObject gameObject) {
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; }
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
	}

	public class SpriteRenderer : Component {
		public bool enabled = true;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour {
		public void SetTrigger(string name) { }
	}

	public static class Input {
		internal static bool pressed, wasPressed;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return pressed && !wasPressed; }
		public static bool GetMouseButton(int button) { return pressed; }
		public static bool GetMouseButtonUp(int button) { return !pressed && wasPressed; }
	}

	public static class Physics2D {
		// The enabled box colliders of active objects that hold the point, nearest the camera first.
		public static Collider2D OverlapPoint(Vector2 point) {
			return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<BoxCollider2D>()
				.Where(c => c.enabled && Mathf.Abs(point.x - c.transform.position.x) <= c.size.x * c.transform.localScale.x / 2
					&& Mathf.Abs(point.y - c.transform.position.y) <= c.size.y * c.transform.localScale.y / 2)
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
		}
	}
}
