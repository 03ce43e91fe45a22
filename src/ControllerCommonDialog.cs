/*
 * Animates a modal dialog: Show slides the window from its start position to y 0 while fading a
 * background in, and Hide reverses both. Awake records the start position, moves the dialog to x
 * 300, gives the background a BoxCollider and leaves the background inactive. When target is set,
 * Show and ShowImmediate send message to it after twice duration.
 */
using UnityEngine;

public class ControllerCommonDialog : MonoBehaviour
{
	public GameObject background;
	public Transform window;
	public tk2dSprite content;

	/// <summary>
	/// Background alpha when hidden; Show fades from it and Hide fades back to it.
	/// </summary>
	public float fromAlpha;
	public float toAlpha = 0.75f;
	public float duration = 0.25f;

	public Vector3 startPosition;
	public Vector3 finishPosition;

	public GameObject target;
	public string message;

	private void Awake()
	{
		Vector3 cachedPosition = this.transform.localPosition;
		this.transform.localPosition = new Vector3(300, cachedPosition.y, cachedPosition.z);

		this.startPosition = this.window.localPosition;
		this.finishPosition = new Vector3(this.startPosition.x, 0.0f, this.startPosition.z);

		if (this.background != null)
		{
			// The background is offset by (-350,-550) and its collider centred at (350,550), so
			// the 700 by 1100 box sits back over the dialog's origin.
			this.background.transform.localPosition = new Vector3(-350, -550, 0);

			TweenAlpha.Set(this.background, 0.0f);
			this.background.SetActive(true);

			BoxCollider collider = this.background.GetComponent<BoxCollider>();
			if (collider == null)
			{
				collider = this.background.AddComponent<BoxCollider>();
			}

			collider.center = new Vector3(350, 550, 0);
			collider.size = new Vector3(700, 1100, 0.2f);

			this.background.SetActive(false);
		}
	}

	public void Show()
	{
		// Stops a HideBackground still pending from an earlier Hide, which would otherwise switch
		// the background off during this show.
		this.CancelInvoke("HideBackground");
		if (this.background != null)
		{
			this.background.SetActive(true);
			TweenAlpha tweenAlpha = TweenAlpha.Create(this.background);
			tweenAlpha.fromAlpha = this.fromAlpha;
			tweenAlpha.toAlpha = this.toAlpha;
			tweenAlpha.duration = this.duration;
			tweenAlpha.Play();
		}

		TweenPosition tweenPosition = this.window.gameObject.GetComponent<TweenPosition>();
		if (tweenPosition == null)
		{
			tweenPosition = this.window.gameObject.AddComponent<TweenPosition>();
		}

		// One TweenPosition serves both directions, so each call resets it and sets duration,
		// curve, from and to anew.
		tweenPosition.Reset();
		// The slide in takes twice duration, 0.5 s with the default 0.25, while the fade takes
		// duration.
		tweenPosition.duration = this.duration * 2.0f;
		tweenPosition.method = UITweener.Method.EaseOut;
		tweenPosition.from = this.startPosition;
		tweenPosition.to = this.finishPosition;
		tweenPosition.Play(true);

		if (target)
		{
			this.Invoke("ShowComplete", this.duration * 2.0f);
		}
	}

	/// <summary>
	/// Jumps straight to the shown state with no tweens; unlike Show it needs background to be set.
	/// </summary>
	public void ShowImmediate()
	{
		this.CancelInvoke("HideBackground");
		this.background.SetActive(true);
		TweenAlpha.Set(this.background, this.toAlpha);
		this.window.transform.localPosition = this.finishPosition;

		if (target)
		{
			this.Invoke("ShowComplete", this.duration * 2.0f);
		}
	}

	public void Hide()
	{
		TweenPosition tweenPosition = this.window.gameObject.GetComponent<TweenPosition>();
		if (tweenPosition == null)
		{
			tweenPosition = this.window.gameObject.AddComponent<TweenPosition>();
		}

		tweenPosition.Reset();
		// Here the slide takes duration and the fade twice duration, the reverse of Show.
		tweenPosition.duration = this.duration;
		tweenPosition.method = UITweener.Method.EaseIn;
		tweenPosition.from = this.finishPosition;
		tweenPosition.to = this.startPosition;
		tweenPosition.Play(true);

		if (this.background != null)
		{
			TweenAlpha tweenAlpha = TweenAlpha.Create(this.background);
			tweenAlpha.fromAlpha = this.toAlpha;
			tweenAlpha.toAlpha = this.fromAlpha;
			tweenAlpha.duration = this.duration * 2.0f;
			tweenAlpha.Play();

			// Deactivated only after the fade-out has had its full time, unless shown again first.
			this.Invoke("HideBackground", this.duration * 2.0f);
		}
	}

	private void ShowComplete()
	{
		this.target.SendMessage(this.message);
	}

	private void HideBackground()
	{
		if (this.background != null)
		{
			this.background.SetActive(false);
		}
	}
}
