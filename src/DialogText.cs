/*
 * Text dialog whose BeforeShow hook is registered but does nothing.
 */
using UnityEngine;

public class DialogText : Dialog
{
	public tk2dTextMesh text;

	void Awake()
	{
		OnBeforeShow += BeforeShow;
	}
	
	public void BeforeShow()
	{
	}
}
