// Replacement for NGUI's tweens, written for the game's scripts: Begin adds or reuses the tween on an object and moves
// the value from where it is to the target over the duration, frame by frame; a duration of 0 sets it at once.
using UnityEngine;

public abstract class UITweener<T> : MonoBehaviour {
	T from;
	T to;
	float duration;
	float elapsed;

	protected abstract T value { get; set; }
	protected abstract T lerp(T from, T to, float factor);

	protected static TTween begin<TTween>(GameObject go, float duration, T target) where TTween : UITweener<T>, new() {
		TTween tween = go.GetComponent<TTween>() ?? go.AddComponent<TTween>();
		tween.from = tween.value;
		tween.to = target;
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = duration > 0;
		if (!tween.enabled) {
			tween.value = target;
		}
		return tween;
	}

	void Update () {
		elapsed += Time.deltaTime;
		enabled = elapsed < duration;
		value = enabled ? lerp(from, to, elapsed / duration) : to;
	}
}

public class TweenPosition : UITweener<Vector3> {
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) {
		return begin<TweenPosition>(go, duration, pos);
	}

	protected override Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override Vector3 lerp(Vector3 from, Vector3 to, float factor) { return from + (to - from) * factor; }
}

public class TweenScale : UITweener<Vector3> {
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) {
		return begin<TweenScale>(go, duration, scale);
	}

	protected override Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override Vector3 lerp(Vector3 from, Vector3 to, float factor) { return from + (to - from) * factor; }
}

public class TweenRotation : UITweener<Quaternion> {
	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot) {
		return begin<TweenRotation>(go, duration, rot);
	}

	protected override Quaternion value { get { return transform.localRotation; } set { transform.localRotation = value; } }
	protected override Quaternion lerp(Quaternion from, Quaternion to, float factor) {
		return Quaternion.Euler(from.eulerAngles + (to.eulerAngles - from.eulerAngles) * factor);
	}
}

public class TweenColor : UITweener<Color> {
	public static TweenColor Begin(GameObject go, float duration, Color color) {
		return begin<TweenColor>(go, duration, color);
	}

	protected override Color value { get { return GetComponent<SpriteRenderer>().color; } set { GetComponent<SpriteRenderer>().color = value; } }
	protected override Color lerp(Color from, Color to, float factor) {
		return new Color(from.r + (to.r - from.r) * factor, from.g + (to.g - from.g) * factor, from.b + (to.b - from.b) * factor, from.a + (to.a - from.a) * factor);
	}
}
