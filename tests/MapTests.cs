/*
 * Builds a map of 25 level markers with a fully wired level details dialog, and checks the
 * details, quest and level-up dialogs against it. Map places marker i as level i+1 at x = 100·i, y
 * = 50, all on side 1 in mode 1. It then steps once so the controller wakes with its levels,
 * dialog and road.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MapTests : Scene
{
	private GameController Map()
	{
		DialogLevelDetails details = Make<DialogLevelDetails>(d =>
		{
			d.levelIcon = Make<tk2dTiledSprite>();
			d.leftSide = new GameObject(); d.rightSide = new GameObject();
			d.leftIcon = Sprite(); d.rightIcon = Sprite();
			d.levelName = Text(); d.levelMode = Text(); d.levelDifficulty = Text();
			d.levelRewards = Text(); d.levelBonus = Text(); d.textCollectible = Text();
			d.collectibleObjects = new[] { Sprite(), Sprite(), Sprite() };
			d.collectibleItems = new Transform[3];
			for (int i = 0; i < 3; i++) d.collectibleItems[i] = d.collectibleObjects[i].transform;
			d.iconBonus = new GameObject(); d.buttonPlay = Text(); d.buttonCancel = Text();
			d.panelStandart = new GameObject(); d.panelDebug = new GameObject();
		});
		LevelSprite[] levels = new LevelSprite[25];
		for (int i = 0; i < 25; i++)
		{
			// Make runs the lambda before returning, so it reads i for the current pass rather
			// than its final value.
			levels[i] = Make<LevelSprite>(l => { l.levelNo = i + 1; l.side = 1; l.mode = 1; });
			levels[i].transform.localPosition = new Vector3(100 * i, 50, 0);
		}
		GameController map = Make<GameController>(c =>
		{
			c.levels = levels; c.dialogLevelDetails = details; c.road = Make<DraggablePanel>();
		});
		Host.Step(0.01f);
		return map;
	}

	[Fact]
	public void DetailsOfALevelFillTheDialogAndStoreTheLevel()
	{
		GameController map = Map();
		DialogLevelDetails details = map.dialogLevelDetails;
		PlayerPrefs.SetInt("finded_1_2", 1);
		// Level 1 has collectible 2 marked found, so only the other two are placed.
		details.Prepare(map, map.levels[0]);

		Assert.Equal("Beach House", details.levelName.text);
		Assert.Equal("Mode: by image", details.levelMode.text);
		Assert.Equal("Difficulty: Easy", details.levelDifficulty.text);
		Assert.Equal("Rewards: 30XP", details.levelRewards.text);
		Assert.False(details.levelBonus.gameObject.activeSelf);
		Assert.True(details.leftSide.activeSelf);
		Assert.Equal("mode1", Name(details.leftIcon));
		// The two unfound items sit at x -40 and 40, and the found one is hidden.
		Assert.Equal(new Vector3(-40, -85, -1), details.collectibleItems[0].localPosition);
		Assert.False(details.collectibleItems[1].gameObject.activeSelf);
		Assert.Equal(new Vector3(40, -85, -1), details.collectibleItems[2].localPosition);
		Assert.Equal(55, details.collectibleObjects[2].GetUntrimmedBounds().size.x, 3);
		// Prepare stores the level's rewards for the coming game. With no quest on this level, it
		// leaves the quest empty.
		Assert.Equal(30, ExchangeData.level.rewards);
		Assert.Null(ExchangeData.quest);
	}

	[Fact]
	public void DetailsOnTheRightShowTheModeByGlVersionTheQuestAndPlay()
	{
		GameController map = Map();
		DialogLevelDetails details = map.dialogLevelDetails;
		LevelSprite level = map.levels[9];
		// This is level 10 on the right side in mode 5, with difficulty 9 stored and all three
		// collectibles found.
		level.side = 2;
		level.mode = 5;
		PlayerPrefs.SetInt("difficulty_10", 9);
		for (int i = 1; i <= 3; i++) PlayerPrefs.SetInt("finded_10_" + i, 1);
		Quest quest = new Quest { level = 10, bonus = 40 };
		map.AcceptQuest(quest);

		details.Prepare(map, level);
		Assert.Equal("Mode: black and white", details.levelMode.text);
		Assert.Equal("mode5_2", Name(details.rightIcon));
		// The right icon is mirrored by a negative x scale.
		Assert.Equal(-1, details.rightIcon.scale.x);
		Assert.Equal("Difficulty: Hard", details.levelDifficulty.text);
		Assert.Equal("Rewards: 200XP", details.levelRewards.text);
		Assert.Equal("Bonus: 40XP", details.levelBonus.text);
		// With every collectible found, the collectible line is hidden.
		Assert.False(details.textCollectible.gameObject.activeSelf);
		Assert.Same(quest, ExchangeData.quest);

		// Setting GL_VERSION to 1 changes how mode 5 is named, and debug selection reveals the
		// debug panel.
		Constants.GL_VERSION = 1;
		Constants.DEBUG_SELECT = true;
		details.Prepare(map, level);
		Assert.Equal("Mode: with flashlight", details.levelMode.text);
		Assert.True(details.panelDebug.activeSelf);
		// Play2 stores variant 2, clears the level's quest and loads the loading scene after 0.6
		// s.
		details.OnClickPlay2();
		Assert.Equal(2, ExchangeData.level.index);
		Assert.Null(level.quest);
		Host.Run(0.6f);
		Assert.Equal("SceneLoading", Application.loadedLevelName);
	}

	[Fact]
	public void QuestDetailsAcceptTheQuestThenRefusePlayOrShowIt()
	{
		Resources.folder = Path.Combine(Path.GetTempPath(), "quest");
		// This is a 150x50 original for object 4 of level 2, which the dialog is expected to show
		// at half scale.
		Png(Resources.folder + "/Level_2/Original/4", 150, 50);
		GameController map = Map();
		DialogQuestDetails dialog = Make<DialogQuestDetails>(d =>
		{
			d.face = Sprite(); d.spriteObject = Sprite();
			d.textAbout = Text(); d.textExp = Text(); d.textLevel = Text(); d.textTitle = Text();
			d.textButtonExit = Text(); d.textButtonPlay = Text(); d.textButtonShow = Text();
		});
		Quest quest = new Quest { level = 2, subject = 4, face = 3, bonus = 25, text_en = "Find it", text_ru = "Найди" };
		Translate.EN = false;
		// With EN false the Russian texts and labels are shown, and showing the quest attaches it
		// to level 2's marker.
		dialog.Show(map, quest);
		Assert.Equal("Найди", dialog.textAbout.text);
		Assert.Equal("3", Name(dialog.face));
		Assert.Equal(0.5f, dialog.spriteObject.scale.x);
		Assert.Equal("Бонус: 25XP", dialog.textExp.text);
		Assert.Same(quest, map.levels[1].quest);

		dialog.OnPlayClick();
		Assert.Equal("Бонус: 25XP", map.dialogLevelDetails.levelBonus.text);
		dialog.OnShowClick();
		// Level 2's marker sits at (100, 50), so showing it moves the road to the negated
		// position.
		Assert.Equal(new Vector3(-100, -50, 0), map.road.transform.localPosition);
		dialog.OnRefuseClick();
		Assert.Null(map.levels[1].quest);
	}

	[Fact]
	public void LevelUpUnlocksLevelsUpTo25()
	{
		GameController map = Map();
		DialogLevelUp levelUp = Make<DialogLevelUp>(d =>
		{
			d.controller = map;
			d.textTitle = Text(); d.textMessage = Text(); d.textOk = Text();
			d.panelKey = new GameObject(); d.levelName = Text(); d.levelSprite = Make<tk2dTiledSprite>();
		});
		levelUp.Prepare(3);
		Assert.Equal("Lighthouse", levelUp.levelName.text);
		Assert.Equal("3", Name(levelUp.levelSprite));
		Assert.Equal(3, Settings.GetOpenedLevels());
		// Level 26 is past the last level: the key panel hides and the opened count stays at 3.
		levelUp.Prepare(26);
		Assert.False(levelUp.panelKey.activeSelf);
		Assert.Equal(3, Settings.GetOpenedLevels());
	}

	[Fact]
	public void QuestPanelReadsTheOpenedLevelsOnWake()
	{
		PlayerPrefs.SetInt("opened_levels", 7);
		// Make activates the panel, so the count is read from the stored value when it wakes.
		Assert.Equal(7, Make<ControllerQuestPanel>().openedLevels);
	}
}
