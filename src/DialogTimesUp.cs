/*
 * Time-up dialog that sets localized labels on Awake. It loads the menu scene directly, or reloads
 * the game scene to play again.
 */
using UnityEngine;

public class DialogTimesUp : Dialog
{
	public tk2dTextMesh textTitle, textMessage, textButtonExit, textButtonAgain;

	void Awake()
	{
		textTitle.text = Texts.Get(Texts.FAIL_TITLE);
		textTitle.Commit();

		textMessage.text = Texts.Get(Texts.FAIL_MESSAGE);
		textMessage.Commit();

		textButtonExit.text = Texts.Get(Texts.FAIL_EXIT);
		textButtonExit.Commit();

		textButtonAgain.text = Texts.Get(Texts.FAIL_AGAIN);
		textButtonAgain.Commit();
	}

	public void ClickMenu()
	{
		SoundManager.PlayClick();
		Application.LoadLevel("SceneMenu");
	}

	public void ClickPlayAgain()
	{
		SoundManager.PlayStart();
		Application.LoadLevel("SceneGame");
	}
}
