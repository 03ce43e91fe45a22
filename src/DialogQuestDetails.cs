/*
 * Quest details dialog. Show stores the controller and quest, fills the text, face and object
 * preview, accepts the quest, and then opens. The refuse, play and show buttons all pass that
 * stored quest back to the controller and close the dialog. Show must run before any button is
 * clicked.
 */
using UnityEngine;

public class DialogQuestDetails : Dialog
{
	private GameController controller;
	private Quest quest;

	public tk2dSprite face;
	public tk2dSprite spriteObject;
	public tk2dTextMesh textAbout, textExp, textLevel, textTitle, 
		textButtonExit, textButtonPlay, textButtonShow;

	void Start()
	{
		textTitle.text = Texts.Get(Texts.QUEST_TITLE);
		textTitle.Commit();

		textButtonExit.text = Texts.Get(Texts.QUEST_EXIT);
		textButtonExit.Commit();

		textButtonPlay.text = Texts.Get(Texts.QUEST_PLAY);
		textButtonPlay.Commit();

		textButtonShow.text = Texts.Get(Texts.QUEST_SHOW);
		textButtonShow.Commit();
	}

	public void Show(GameController controller, Quest quest)
	{
		this.controller = controller;
		this.quest = quest;

		// The quest text is chosen by language flag: English when Translate.EN is true, Russian
		// otherwise.
		if(Translate.EN)
		{
			textAbout.text = quest.text_en;
		}
		else
		{
			textAbout.text = quest.text_ru;
		}

		textAbout.Commit();
		face.SetSprite("" + quest.face);

		Utils.Load(spriteObject, "Level_" + quest.level + "/Original/" + quest.subject);
		// The scale is reset to 1 before reading bounds, so the size is measured at native scale.
		spriteObject.scale = new Vector3(1, 1, 1);

		Bounds bounds = spriteObject.GetUntrimmedBounds();
		// The preview fits a 75-unit box and is never enlarged: bounds 150×100 give min(0.5, 0.75,
		// 1) = 0.5, while 50×40 gives 1.
		float scale = Mathf.Min(Mathf.Min(75 / bounds.size.x, 75 / bounds.size.y), 1);
		spriteObject.scale = new Vector3(scale, scale, scale);

		textExp.text = Texts.Get(Texts.BONUS) + ": " + quest.bonus + "XP";
		textExp.Commit();

		// Difficulty is clamped to the number of labels and then made zero-based: with three
		// labels, a difficulty of 5 reads index 2.
		textLevel.text = Texts.Get(Texts.DIFFICULTY) + ": " + 
			Texts.Get( Texts.LEVELS[ Mathf.Min(Game.current.GetDifficulty(quest.level), Texts.LEVELS.Length) -1 ] );
		textLevel.Commit();

		// Opening the dialog already accepts the quest; refusing it later goes through
		// RefuseQuest.
		controller.AcceptQuest(quest);
		Show();
	}

	public void OnRefuseClick()
	{
		SoundManager.PlayClick();
		controller.RefuseQuest(quest);
		Hide();
	}

	public void OnPlayClick()
	{
		controller.PlayQuest(quest);
		Hide();
	}

	public void OnShowClick()
	{
		SoundManager.PlayClick();
		controller.ShowQuest(quest);
		Hide();
	}
}
