using System;
using UnityEngine;

/// <summary>
/// The map road. While a zoom is held it scales up or down each frame, within its bounds.
/// </summary>
public class DraggablePanel : MonoBehaviour
{
	public float minScale = 0.5f;
	public float maxScale = 1.0f;
	/// <summary>
	/// Change of scale per second.
	/// </summary>
	public float zoomSpeed = 0.5f;

	// 1 zooms in, -1 out, 0 holds.
	private int zoom;

	public void ZoomInStart()
	{
		zoom = 1;
	}

	public void ZoomOutStart()
	{
		zoom = -1;
	}

	public void ZoomFinish()
	{
		zoom = 0;
	}

	void Update()
	{
		if(zoom != 0)
		{
			float scale = Math.Min(Math.Max(transform.localScale.x + zoom * zoomSpeed * Time.deltaTime, minScale), maxScale);
			transform.localScale = new Vector3(scale, scale, transform.localScale.z);
		}
	}
}
