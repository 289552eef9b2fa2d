// A small working replacement of NGUI's tweens (NGUI can't be had here): TweenPosition, TweenRotation,
// TweenScale and TweenColor, each a component that moves its value from where it was to the target over
// the duration, in game time.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration;
	float elapsed;

	protected abstract void Sample (float factor);

	/// <summary>A new Begin of the same kind on the same object replaces the running tween; duration 0 sets the value at once and stops it.</summary>
	protected static T Begin<T> (GameObject go, float duration) where T : UITweener, new()
	{
		T comp = go.GetComponent<T> ();
		if (comp == null) comp = go.AddComponent<T> ();
		comp.duration = duration;
		comp.elapsed = 0f;
		comp.enabled = true;
		return comp;
	}

	protected static void startOrFinish (UITweener comp)
	{
		if (comp.duration <= 0f) {
			comp.Sample (1f);
			comp.enabled = false;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float factor = Mathf.Clamp01 (elapsed / duration);
		Sample (factor);
		if (factor >= 1f) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample (float factor) { transform.localPosition = Vector3.Lerp (from, to, factor); }

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition> (go, duration);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		startOrFinish (comp);
		return comp;
	}
}

public class TweenRotation : UITweener
{
	public Quaternion from, to;
	protected override void Sample (float factor) { transform.localRotation = Quaternion.Slerp (from, to, factor); }

	public static TweenRotation Begin (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation> (go, duration);
		comp.from = go.transform.localRotation;
		comp.to = rot;
		startOrFinish (comp);
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;
	protected override void Sample (float factor) { transform.localScale = Vector3.Lerp (from, to, factor); }

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale> (go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		startOrFinish (comp);
		return comp;
	}
}

/// <summary>Tweens the color of the object's SpriteRenderer.</summary>
public class TweenColor : UITweener
{
	public Color from, to;
	protected override void Sample (float factor) { GetComponent<SpriteRenderer> ().color = Color.Lerp (from, to, factor); }

	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor> (go, duration);
		comp.from = go.GetComponent<SpriteRenderer> ().color;
		comp.to = color;
		startOrFinish (comp);
		return comp;
	}
}
