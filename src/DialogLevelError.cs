/*
 * Level-locked dialog. One Prepare shows the level's name, its sprite and a message built around
 * the level number. The other shows only a given message and hides the level object. Awake
 * localizes the title and button only when they are assigned.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogLevelError")]
public class DialogLevelError : Dialog {
	public GameObject levelObject;
	public tk2dTextMesh levelName, messageText, dialogTitle, buttonOk;
	public tk2dTiledSprite levelSprite;

	void Awake () {
		if(dialogTitle!=null) {
			dialogTitle.text = Texts.Get(Texts.LEVEL_LOCKED);
			dialogTitle.Commit();
		}
		if(buttonOk!=null) {
			buttonOk.text = Texts.Get(Texts.LEVEL_UP_OK);
			buttonOk.Commit();
		}
	}

	public void Prepare(int levelNo) {
		levelName.text = Texts.Get(Texts.LevelName[levelNo]);
		levelName.Commit();
		messageText.text = Texts.Get(Texts.LEVEL_MESSAGE_1)+levelNo+Texts.Get(Texts.LEVEL_MESSAGE_2);
		messageText.Commit();
		levelObject.SetActive(true);
		levelSprite.SetSprite(""+levelNo);
	}
	public void Prepare(string message) {
		messageText.text = message;
		messageText.Commit();
		levelObject.SetActive(false);
	}
}
