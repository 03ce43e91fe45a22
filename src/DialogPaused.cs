/*
 * Pause dialog: it sets localized labels on Start and hooks the show and hide events. After it
 * shows, the game controller gets "OnPauseOn"; before it hides, the controller gets "OnContinue".
 * The menu button leaves for SceneMenu.
 */
using UnityEngine;

public class DialogPaused : Dialog
{
	public ControllerGame controller;
	public tk2dTextMesh textTitle, textButtonExit, textButtonContinue;

	void Start()
	{
		OnAfterShow += AfterShow;
		OnBeforeHide += BeforeHide;

		textTitle.text = Texts.Get(Texts.PAUSED_TITLE);
		textTitle.Commit();
		
		textButtonExit.text = Texts.Get(Texts.PAUSED_EXIT);
		textButtonExit.Commit();

		textButtonContinue.text = Texts.Get(Texts.PAUSED_CONTINUE);
		textButtonContinue.Commit();
	}

	public void AfterShow()
	{
		// SendMessage calls the controller's method by name, so renaming OnPauseOn or OnContinue
		// there breaks these calls silently.
		controller.SendMessage("OnPauseOn");
	}
	
	public void BeforeHide()
	{
		controller.SendMessage("OnContinue");
	}
	
	public void ClickMenu()
	{
		SoundManager.PlayClick();
		DestroyWithAlpha.Activate("SceneMenu");
	}
	
	public void ClickContinue()
	{
		SoundManager.PlayPauseOff();
		Hide();
	}
}
