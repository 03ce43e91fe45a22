using UnityEngine;

/// <summary>
/// Base of the dialogs. A dialog waits off screen; Show slides it to the centre and Hide slides it
/// back to where it waited. Handlers of the events take no arguments.
/// </summary>
public class Dialog : MonoBehaviour
{
	public delegate void DialogEvent();

	public event DialogEvent OnBeforeShow;
	public event DialogEvent OnAfterShow;
	public event DialogEvent OnBeforeHide;

	private const float SLIDE_TIME = 0.3f;

	private bool waitPositionKept;
	private Vector3 waitPosition;

	public void Show()
	{
		if(OnBeforeShow != null)
		{
			OnBeforeShow();
		}

		if(!waitPositionKept)
		{
			waitPosition = transform.localPosition;
			waitPositionKept = true;
		}

		Slide(new Vector3(0, 0, waitPosition.z));
		// Raised by name, so the name must not be one that a dialog's own handler uses.
		Invoke("RaiseAfterShow", SLIDE_TIME);
	}

	public void Hide()
	{
		if(OnBeforeHide != null)
		{
			OnBeforeHide();
		}

		Slide(waitPosition);
	}

	private void RaiseAfterShow()
	{
		if(OnAfterShow != null)
		{
			OnAfterShow();
		}
	}

	private void Slide(Vector3 to)
	{
		TweenPosition tweenPosition = gameObject.GetComponent<TweenPosition>();
		if(tweenPosition == null)
		{
			tweenPosition = gameObject.AddComponent<TweenPosition>();
		}

		tweenPosition.Reset();
		tweenPosition.duration = SLIDE_TIME;
		tweenPosition.method = UITweener.Method.EaseOut;
		tweenPosition.from = transform.localPosition;
		tweenPosition.to = to;
		tweenPosition.Play(true);
	}
}
