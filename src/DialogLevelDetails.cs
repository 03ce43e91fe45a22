/*
 * Level details dialog shown before play. Prepare fills in the level icon, the mode icon on the
 * left or right side, the name, mode, difficulty, XP reward, optional quest bonus and the
 * collectibles not yet found. It also stores the quest and a new LevelData in ExchangeData. The
 * play buttons then remove the quest through the controller and fade to the loading scene, which
 * reads that LevelData. The debug buttons fix the map variant index first, so Prepare must run
 * before any play button.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogLevelDetails")]
public class DialogLevelDetails : Dialog {
	public tk2dTiledSprite levelIcon;
	public GameObject leftSide, rightSide;
	public tk2dSprite leftIcon, rightIcon;
	public tk2dTextMesh levelName, levelMode, levelDifficulty, levelRewards, levelBonus, textCollectible;
	public Transform[] collectibleItems;
	public tk2dSprite[] collectibleObjects;
	public GameObject iconBonus;
	private GameController controller;
	private LevelSprite level;
	private Quest quest;
	public tk2dTextMesh buttonPlay, buttonCancel;

	public GameObject panelStandart;
	public GameObject panelDebug;

	void Start() {
		buttonCancel.text = Texts.Get(Texts.QUEST_EXIT);
		buttonCancel.Commit();
		buttonPlay.text = Texts.Get(Texts.QUEST_PLAY);
		buttonPlay.Commit();
		
		textCollectible.text = Texts.Get(Texts.WANTED);
		textCollectible.Commit();
	}
	public void Show(GameController controller, Quest quest) {
		this.controller = controller;
		this.quest = quest;
		Show();
	}
	public void Prepare (GameController controller, LevelSprite level) {
		this.controller = controller;
		this.level = level;
		quest = level.quest;

		panelStandart.SetActive(!Constants.DEBUG_SELECT);
		panelDebug.SetActive(Constants.DEBUG_SELECT);
		
		levelIcon.SetSprite("" + level.levelNo);
		// Side 1 uses the left panel and any other side the right. When GL_VERSION is above 1,
		// mode 5 uses the "mode5_2" icon.
		if(level.side == 1) {
			if(level.mode==5 && Constants.GL_VERSION>1) {
				leftIcon.SetSprite("mode5_2");
			} else {
				leftIcon.SetSprite("mode" + level.mode);
			}
			leftIcon.scale = new Vector3 (1.0f, 1.0f, 1.0f);
			leftSide.SetActive(true);
			rightSide.SetActive(false);
		} else {
			if(level.mode==5 && Constants.GL_VERSION>1) {
				rightIcon.SetSprite("mode5_2");
			} else {
				rightIcon.SetSprite("mode" + level.mode);
			}
			// On the right side, modes 1, 2 and 5 are mirrored with an x scale of -1.
			if(level.mode==1 || level.mode==2 || level.mode==5) {
				rightIcon.scale = new Vector3 (-1.0f, 1.0f, 1.0f);
			} else {
				rightIcon.scale = new Vector3 (1.0f, 1.0f, 1.0f);
			}
			rightSide.SetActive(true);
			leftSide.SetActive(false);
		}

		levelName.text = Texts.Get(Texts.LevelName[level.levelNo]);
		levelName.Commit();
		// Modes 1 to 4 each have their own label. Any other mode gets the WITH_FLASH text when
		// GL_VERSION is 1 and the WITH_BW text otherwise.
		if(level.mode==1) {
			levelMode.text = Texts.Get(Texts.MODE)+": " + Texts.Get(Texts.BY_IMAGE);
		} else if(level.mode==2) {
			levelMode.text = Texts.Get(Texts.MODE)+": " + Texts.Get(Texts.BY_SILHOUETTE);
		} else if(level.mode==3) {
			levelMode.text = Texts.Get(Texts.MODE)+": " + Texts.Get(Texts.BY_TEXT);
		} else if(level.mode==4) {
			levelMode.text = Texts.Get(Texts.MODE)+": " + Texts.Get(Texts.BY_SCRAMBLED_TEXT);
		} else if (Constants.GL_VERSION == 1) {
			levelMode.text = Texts.Get(Texts.MODE)+": " + Texts.Get(Texts.WITH_FLASH);
		} else {
			levelMode.text = Texts.Get(Texts.MODE) + ": " + Texts.Get(Texts.WITH_BW);
		}
		levelMode.Commit();
		// The difficulty is capped at the table length and made zero-based. Difficulty 1 picks the
		// first entry, and anything past the table picks the last.
		levelDifficulty.text = Texts.Get(Texts.DIFFICULTY) + ": " + Texts.Get(Texts.LEVELS[Mathf.Min(Game.current.GetDifficulty(level.levelNo), Texts.LEVELS.Length)-1]);
		levelDifficulty.Commit();
		levelRewards.text = Texts.Get(Texts.REWARDS) + ": " + GeneratorExp.GetLevelExp(level.levelNo, level.mode) + "XP";
		levelRewards.Commit();
		levelBonus.gameObject.SetActive(quest!=null);
		iconBonus.SetActive(quest!=null);
		if(quest!=null) {
			levelBonus.text = Texts.Get(Texts.BONUS)+": " + quest.bonus + "XP";
			levelBonus.Commit();
		}
		// collectibleItems and collectibleObjects are indexed in step with finded, so each needs
		// at least as many entries.
		bool[] finded = Game.current.GetFinded(level.levelNo);
		int nfinded_count = 0;
		for(int i=0; i<finded.Length; i++) {
			if(finded[i]==false) {
				nfinded_count ++;
			}
		}
		if(nfinded_count==0) {
			textCollectible.gameObject.SetActive(false);
			for(int i=0; i<collectibleItems.Length; i++) {
				collectibleItems[i].gameObject.SetActive(false);
			}
		} else {
			textCollectible.gameObject.SetActive(true);
			// Shown items are centred in 80-unit steps: three missing items start x at -80 and
			// land at -80, 0 and 80.
			float x = -nfinded_count*40+40;
			for(int i=0; i<finded.Length; i++) {
				if(finded[i]==true) {
					collectibleItems[i].gameObject.SetActive(false);
				} else {
					collectibleItems[i].gameObject.SetActive(true);
					collectibleItems[i].localPosition = new Vector3(x, -85.0f, -1.0f);
					// The image path uses i+1, so the second item on level 4 loads
					// "Level_4/Original/2".
					Utils.Load(collectibleObjects[i], "Level_"+level.levelNo + "/Original/" + (i + 1));
					
					collectibleObjects[i].scale = new Vector3(1.0f, 1.0f, 1.0f);
					Bounds bounds = collectibleObjects[i].GetUntrimmedBounds();
					// The scale is reset to 1 first so the bounds are measured unscaled. The
					// sprite then shrinks to fit a 55 by 55 box, never growing past 1: bounds of
					// 110 by 50 give 0.5.
					float scale = Mathf.Min(Mathf.Min(55.0f / bounds.size.x, 55.0f / bounds.size.y), 1.0f);
					collectibleObjects[i].scale = new Vector3(scale, scale, scale);
					
					x += 80;
				}
			}
		}
		// index is left unset here. The loading scene picks it, unless a debug play button sets it
		// first.
		LevelData lev_data        = new LevelData();
		lev_data.levelNo          = level.levelNo;
		lev_data.side             = level.side;
		lev_data.mode             = level.mode;
		lev_data.rewards          = GeneratorExp.GetLevelExp(level.levelNo, level.mode);

		ExchangeData.quest = quest;
		ExchangeData.level = lev_data;
	}

	public void OnClickPlay() {
		SoundManager.PlayStart();
		// ExchangeData.quest is null when the level has no quest.
		controller.RemoveQuest(ExchangeData.quest);
		DestroyWithAlpha.Activate("SceneLoading");
	}

	public void OnClickPlay1() {
		SoundManager.PlayStart();
		ExchangeData.level.index = 1;
		controller.RemoveQuest(ExchangeData.quest);
		DestroyWithAlpha.Activate("SceneLoading");
	}
	public void OnClickPlay2() {
		SoundManager.PlayStart();
		ExchangeData.level.index = 2;
		controller.RemoveQuest(ExchangeData.quest);
		DestroyWithAlpha.Activate("SceneLoading");
	}
	public void OnClickPlay3() {
		SoundManager.PlayStart();
		ExchangeData.level.index = 3;
		controller.RemoveQuest(ExchangeData.quest);
		DestroyWithAlpha.Activate("SceneLoading");
	}	
}
