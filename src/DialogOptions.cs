/*
 * Localized dialog shared by the options, welcome, exit and help screens. Awake fills each
 * assigned text mesh from Texts and picks the mode 5 icon by graphics level. Prepare lays out the
 * buttons depending on platform and whether ads are on. The disable-ads button starts a purchase
 * through the linked InAppPurchases component. Every field is optional, so one prefab can wire
 * only the labels it shows.
 */
using UnityEngine;

public class DialogOptions : Dialog
{
	public GameController controller;

	/// <summary>
	/// Labels for the options, welcome and exit screens; any may be left unassigned.
	/// </summary>
	public tk2dTextMesh textTitle, textButtonRestart, textButtonFeedback, textMessage, 
		textReset, textClose,
		textWelcomeTitle, textWelcomeMessage, textWelcomeStart,
		textExitTitle, textExitMessage, textExitYes, textExitNo;

	/// <summary>
	/// Help-screen labels, one per game feature or mode.
	/// </summary>
	public tk2dTextMesh textExperience, textCoins, textEnergy, textStore, textCollections,
		textSoundFX, textMusic, textOptions, textQuests,
		textBonus, textBonusAbout,
		textLevels, textModes, textByImage, textBySilhouette, textByText, textByScrambledText, textWithFlashlight, textRandom,
		textLevel1, textLevel2, textLevel3;

	public tk2dTextMesh textVersion, textGL;
	public tk2dSprite mode5icon;

	public tk2dTextMesh textDisableAds;
	public GameObject buttonDisableAds;
	public InAppPurchases iap;
	/// <summary>
	/// Buttons that Prepare repositions; button3 is only moved when the disable-ads button is
	/// shown.
	/// </summary>
	public Transform button1, button2, button3;

	/// <summary>
	/// Each block checks for null before writing, so a prefab that leaves a label unassigned skips
	/// that label without error. Commit is called after each text change so the mesh is rebuilt
	/// with the new string.
	/// </summary>
	void Awake()
	{
		if(textTitle != null)
		{
			textTitle.text = Texts.Get(Texts.OPTIONS_TITLE);
			textTitle.Commit();
		}
		
		if(textButtonRestart != null)
		{
			textButtonRestart.text = Texts.Get(Texts.OPTIONS_RESTART);
			textButtonRestart.Commit();
		}

		if(textButtonFeedback != null)
		{
			textButtonFeedback.text = Texts.Get(Texts.OPTIONS_FEEDBACK);
			textButtonFeedback.Commit();
		}

		if(textMessage != null)
		{
			textMessage.text = Texts.Get(Texts.OPTIONS_MESSAGE);
			textMessage.Commit();
		}

		if(textReset != null)
		{
			textReset.text = Texts.Get(Texts.OPTIONS_RESET);
			textReset.Commit();
		}

		if(textClose != null)
		{
			textClose.text = Texts.Get(Texts.OPTIONS_CANCEL);
			textClose.Commit();
		}

		if(textWelcomeTitle != null)
		{
			textWelcomeTitle.text = Texts.Get(Texts.OPTIONS_WELCOME_TITLE);
			textWelcomeTitle.Commit();
		}

		if(textWelcomeMessage != null)
		{
			textWelcomeMessage.text = Texts.Get(Texts.OPTIONS_WELCOME_MESSAGE);
			textWelcomeMessage.Commit();
		}
		
		if(textWelcomeStart != null)
		{
			textWelcomeStart.text = Texts.Get(Texts.OPTIONS_WELCOME_START);
			textWelcomeStart.Commit();
		}

		if(textWelcomeStart != null)
		{
			textWelcomeStart.text = Texts.Get(Texts.OPTIONS_WELCOME_START);
			textWelcomeStart.Commit();
		}

		if(textExitTitle != null)
		{
			textExitTitle.text = Texts.Get(Texts.EXIT_TITLE);
			textExitTitle.Commit();
		}

		if(textExitMessage != null)
		{
			textExitMessage.text = Texts.Get(Texts.EXIT_MESSAGE);
			textExitMessage.Commit();
		}

		if(textExitYes != null)
		{
			textExitYes.text = Texts.Get(Texts.EXIT_YES);
			textExitYes.Commit();
		}

		if(textExitNo != null)
		{
			textExitNo.text = Texts.Get(Texts.EXIT_NO);
			textExitNo.Commit();
		}

		if(textExperience != null)
		{
			textExperience.text = Texts.Get(Texts.HELP_EXPERIENCE);
			textExperience.Commit();
		}

		if(textCoins != null)
		{
			textCoins.text = Texts.Get(Texts.HELP_COINS);
			textCoins.Commit();
		}

		if(textEnergy != null)
		{
			textEnergy.text = Texts.Get(Texts.HELP_ENERGY);
			textEnergy.Commit();
		}

		if(textStore != null)
		{
			textStore.text = Texts.Get(Texts.HELP_STORE);
			textStore.Commit();
		}

		if(textCollections != null)
		{
			textCollections.text = Texts.Get(Texts.HELP_COLLECTIONS);
			textCollections.Commit();
		}

		if(textSoundFX != null)
		{
			textSoundFX.text = Texts.Get(Texts.HELP_SOUND_FX);
			textSoundFX.Commit();
		}

		if(textMusic != null)
		{
			textMusic.text = Texts.Get(Texts.HELP_MUSIC);
			textMusic.Commit();
		}

		if(textOptions != null)
		{
			textOptions.text = Texts.Get(Texts.HELP_OPTIONS);
			textOptions.Commit();
		}

		if(textQuests != null)
		{
			textQuests.text = Texts.Get(Texts.HELP_QUESTS);
			textQuests.Commit();
		}

		if(textBonus != null)
		{
			textBonus.text = Texts.Get(Texts.HELP_BONUS);
			textBonus.Commit();
		}

		if(textBonusAbout != null)
		{
			textBonusAbout.text = Texts.Get(Texts.HELP_BONUS_ABOUT);
			textBonusAbout.Commit();
		}

		if(textLevels != null)
		{
			textLevels.text = Texts.Get(Texts.HELP_LEVELS);
			textLevels.Commit();
		}

		if(textModes != null)
		{
			textModes.text = Texts.Get(Texts.HELP_MODES);
			textModes.Commit();
		}

		if(textByImage != null)
		{
			textByImage.text = Texts.Get(Texts.HELP_BY_IMAGE);
			textByImage.Commit();
		}

		if(textBySilhouette != null)
		{
			textBySilhouette.text = Texts.Get(Texts.HELP_BY_SILHOUETTE);
			textBySilhouette.Commit();
		}

		if(textByText != null)
		{
			textByText.text = Texts.Get(Texts.HELP_BY_TEXT);
			textByText.Commit();
		}

		if(textByScrambledText != null)
		{
			textByScrambledText.text = Texts.Get(Texts.HELP_BY_SCRAMBLED_TEXT);
			textByScrambledText.Commit();
		}

		if(textWithFlashlight != null)
		{
			// The help text for this mode depends on the graphics level: level 2 or higher gets
			// HELP_WITH_BW, level 1 gets HELP_WITH_FLASH.
			if(Constants.GL_VERSION > 1)
			{
				textWithFlashlight.text = Texts.Get(Texts.HELP_WITH_BW);
			}
			else
			{
				textWithFlashlight.text = Texts.Get(Texts.HELP_WITH_FLASH);
			}
			textWithFlashlight.Commit();
		}

		if(textRandom != null)
		{
			textRandom.text = Texts.Get(Texts.HELP_RANDOM);
			textRandom.Commit();
		}

		// LevelName is read at indices 1, 2 and 3, so it must hold at least four entries.
		if(textLevel1 != null)
		{
			textLevel1.text = Texts.Get(Texts.LevelName[1]);
			textLevel1.Commit();
		}
		
		if(textLevel2 != null)
		{
			textLevel2.text = Texts.Get(Texts.LevelName[2]);
			textLevel2.Commit();
		}
		
		if(textLevel3 != null)
		{
			textLevel3.text = Texts.Get(Texts.LevelName[3]);
			textLevel3.Commit();
		}

		if(textDisableAds != null)
		{
			textDisableAds.text = Texts.Get(Texts.DISABLE_ADS);
			textDisableAds.Commit();
		}

		if(mode5icon != null)
		{
			// The icon follows the same graphics test as the flashlight help text: level 1 uses
			// "mode5", any other level uses "mode5_2".
			if(Constants.GL_VERSION == 1)
			{
				mode5icon.SetSprite("mode5");
			}
			else
			{
				mode5icon.SetSprite("mode5_2");
			}
		}

		if(textVersion != null)
		{
			// The version label is built from BUNDLE_VERSION with a "v" prefix.
			textVersion.text = "v" + Constants.BUNDLE_VERSION;
			textVersion.Commit();
		}
	}

	/// <summary>
	/// Must run before the dialog is shown so the layout matches the current ad state. It does
	/// nothing at all when buttonDisableAds is not assigned.
	/// </summary>
	public void Prepare()
	{
		if(buttonDisableAds != null)
		{
			// The disable-ads purchase is offered only on the GOOGLE device type; every other
			// device hides it.
			if(AFServerLib.DEVICE_TYPE == AFServerLib.GOOGLE)
			{
				buttonDisableAds.SetActive(Constants.ADS_ENABLED);

				if(Constants.ADS_ENABLED)
				{
					// Three buttons stacked 80 units apart at y 100, 20 and -60, making room for
					// the disable-ads button.
					button1.localPosition = new Vector3(0, 100, -1);
					button2.localPosition = new Vector3(0, 20, -1);
					button3.localPosition = new Vector3(0, -60, -1);
				}
				else
				{
					// With two visible buttons they sit 100 units apart at y 60 and -40.
					button1.localPosition = new Vector3(0, 60, -1);
					button2.localPosition = new Vector3(0, -40, -1);
				}
			}
			else
			{
				buttonDisableAds.SetActive(false);

				button1.localPosition = new Vector3(0, 60, -1);
				button2.localPosition = new Vector3(0, -40, -1);
			}
		}
	}

	public void OnClickDisableAds()
	{
		SoundManager.PlayClick();

		// Buys the first SKU and hides the dialog at once, without waiting for the purchase to
		// finish.
		iap.Purchase(Constants.SKUS[0]);
		Hide();
	}
}
