/*
 * Level-up dialog. Awake localizes its texts. Prepare records the new level; when it is within
 * Constants.LEVELS, it shows that level's name and sprite and unlocks the level through the
 * controller. Above that limit the key panel is hidden and nothing is unlocked.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogLevelUp")]
public class DialogLevelUp : Dialog {
	public tk2dTextMesh textTitle;
	public tk2dTextMesh textMessage;
	public tk2dTextMesh textOk;

	public GameObject panelKey;

	public GameController controller;
	
	public tk2dTextMesh levelName;
	public tk2dTiledSprite levelSprite;

	private int newLevel;

	void Awake() {
		textTitle.text = Texts.Get(Texts.LEVEL_UP_TITLE);
		textTitle.Commit();
		textMessage.text = Texts.Get(Texts.LEVEL_UP_MESSAGE);
		textMessage.Commit();
		textOk.text = Texts.Get(Texts.LEVEL_UP_OK);
		textOk.Commit();
	}

	public void Prepare(int newLevel) {
		this.newLevel = newLevel;

		if(newLevel>Constants.LEVELS) {
			panelKey.SetActive(false);
		} else {
			panelKey.SetActive(true);
			levelName.text = Texts.Get(Texts.LevelName[newLevel]);
			levelName.Commit();
			levelSprite.SetSprite(""+newLevel);
		}
		if(newLevel<=Constants.LEVELS) {
			controller.UnlockLevel(newLevel);
		}
	}
}
