/*
 * Connects a tk2d button to the road panel's zoom. A press starts zooming in or out, depending on
 * the two flags, and a release always calls ZoomFinish.
 */
using UnityEngine;

[AddComponentMenu("__NEW/ControllerZoom")]
public class ControllerZoom : MonoBehaviour {
	public DraggablePanel road;
	public bool ZoomOut = false;
	public bool ZoomIn=true;

	void Start () {
		tk2dButton button = GetComponent<tk2dButton>();
		// With both flags set, a press runs both start handlers.
		if(ZoomIn) {
			button.ButtonDownEvent += OnZoomInStart;
		}
		if(ZoomOut) {
			button.ButtonDownEvent += OnZoomOutStart;
		}
		button.ButtonUpEvent += OnZoomFinish;
	}
	public void OnZoomInStart (tk2dButton button) {
		road.ZoomInStart();
	}
	public void OnZoomOutStart (tk2dButton button) {
		road.ZoomOutStart();
	}
	public void OnZoomFinish (tk2dButton button) {
		road.ZoomFinish();
	}
}
