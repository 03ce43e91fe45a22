// Stand-in for NGUI's tweens: a tween moves its object's position, scale or sprite alpha from one
// value to another over its duration, advancing with the frames. Only the members that the game's
// scripts call are here.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut
	}

	public enum Style
	{
		Once,
		PingPong
	}

	public float duration = 1.0f;
	public Method method = Method.Linear;
	public Style style = Style.Once;

	private float factor;
	private float direction;

	public void Reset()
	{
		factor = 0;
		direction = 0;
	}

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
	}

	void Update()
	{
		if (direction == 0)
		{
			return;
		}
		factor += direction * Time.deltaTime / duration;
		if (factor >= 1 || factor <= 0)
		{
			factor = Math.Min(Math.Max(factor, 0), 1);
			direction = style == Style.PingPong ? -direction : 0;
		}
		float eased = factor;
		if (method == Method.EaseIn)
		{
			eased = factor * factor;
		}
		else if (method == Method.EaseOut)
		{
			eased = 1 - (1 - factor) * (1 - factor);
		}
		Sample(eased);
	}

	protected abstract void Sample(float value);

	protected static Vector3 Lerp(Vector3 from, Vector3 to, float value)
	{
		return new Vector3(from.x + (to.x - from.x) * value, from.y + (to.y - from.y) * value,
			from.z + (to.z - from.z) * value);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float value)
	{
		transform.localPosition = Lerp(from, to, value);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float value)
	{
		transform.localScale = Lerp(from, to, value);
	}
}

/// <summary>
/// Fades the colour of the object's sprite.
/// </summary>
public class TweenAlpha : UITweener
{
	public float fromAlpha, toAlpha = 1.0f;

	public static void Set(GameObject go, float alpha)
	{
		tk2dBaseSprite sprite = go.GetComponent<tk2dBaseSprite>();
		if (sprite != null)
		{
			sprite.color.a = alpha;
		}
	}

	/// <summary>
	/// The object's tween, made ready to play from its start.
	/// </summary>
	public static TweenAlpha Create(GameObject go)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		tween.Reset();
		return tween;
	}

	public void Play()
	{
		Play(true);
	}

	protected override void Sample(float value)
	{
		Set(gameObject, fromAlpha + (toAlpha - fromAlpha) * value);
	}
}
