// Small working replacement for NGUI's tweens (not NGUI itself): while enabled, the factor moves by
// deltaTime/duration and the transform takes the lerp; at its end onFinished runs and the tween
// disables itself.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float factor;
	float direction = 1f;

	void Update()
	{
		factor = Mathf.Clamp01(factor + (duration > 0f ? direction * Time.deltaTime / duration : direction));
		Apply(factor);
		if ((direction > 0f && factor >= 1f) || (direction < 0f && factor <= 0f))
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	public void Play() { Play(true); }
	public void PlayReverse() { Play(false); }

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		enabled = true;
		Update();
	}

	protected abstract void Apply(float f);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Apply(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float f) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f)); }
}
