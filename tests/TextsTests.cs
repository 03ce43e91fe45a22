/*
 * Tests that the language and GL-version settings decide which labels and icons the dialogs fill
 * in, and that the options dialog spaces its buttons around the ad-removal button. Each component
 * is built through Make with a lambda that wires its texts and objects. Static settings such as
 * Translate.EN, Constants.GL_VERSION, Constants.ADS_ENABLED and AFServerLib.DEVICE_TYPE are shared
 * between tests, so the last test restores two of them in its finally block.
 */
using UnityEngine;
using Xunit;

public class TextsTests : Scene
{
	[Fact]
	public void LanguageSwitchShowsItsMarkerAndLabelsLaterDialogs()
	{
		LanguageController language = Make<LanguageController>(l =>
		{
			l.selectedEnglish = new GameObject(); l.selectedRussian = new GameObject();
		});
		// One scene step runs before the first check, and after it the Russian marker is off.
		Host.Step(0.01f);
		Assert.False(language.selectedRussian.activeSelf);

		language.SetRussian();
		Assert.False(Translate.EN);
		Assert.True(language.selectedRussian.activeSelf);
		Assert.False(language.selectedEnglish.activeSelf);
		// This dialog is built after the switch to Russian, so its title shows the Russian text.
		DialogTimesUp timesUp = Make<DialogTimesUp>(d =>
		{
			d.textTitle = Text(); d.textMessage = Text(); d.textButtonExit = Text(); d.textButtonAgain = Text();
		});
		Assert.Equal("Время вышло!", timesUp.textTitle.text);

		language.SetEnglish();
		Assert.True(Translate.EN);
		Assert.True(language.selectedEnglish.activeSelf);
	}

	private DialogOptions Options()
	{
		return Make<DialogOptions>(d =>
		{
			d.textTitle = Text(); d.textWithFlashlight = Text(); d.textLevel2 = Text(); d.textVersion = Text();
			d.mode5icon = Sprite();
			d.buttonDisableAds = new GameObject();
			d.button1 = new GameObject().transform; d.button2 = new GameObject().transform;
			d.button3 = new GameObject().transform;
			d.iap = Make<InAppPurchases>();
		});
	}

	[Fact]
	public void OptionsLabelOnlyTheWiredTextsByGlVersion()
	{
		DialogOptions options = Options();
		Assert.Equal("Options", options.textTitle.text);
		Assert.Equal("Harbor", options.textLevel2.text);
		Assert.Equal("Find the objects in a black-and-white picture.", options.textWithFlashlight.text);
		Assert.Equal("mode5_2", Name(options.mode5icon));
		Assert.StartsWith("v1.2", options.textVersion.text);
		// Options never assigns textReset, and it is still null here.
		Assert.Null(options.textReset);

		// With GL_VERSION set to 1, a newly built dialog shows the flashlight text and the plain
		// mode5 icon.
		Constants.GL_VERSION = 1;
		options = Options();
		Assert.Equal("Find the objects in the dark with a flashlight.", options.textWithFlashlight.text);
		Assert.Equal("mode5", Name(options.mode5icon));
	}

	[Fact]
	public void OptionsLayOutTheButtonsAroundTheAdRemovalButton()
	{
		DialogOptions options = Options();
		try
		{
			AFServerLib.DEVICE_TYPE = AFServerLib.GOOGLE;
			Constants.ADS_ENABLED = true;
			options.Prepare();
			Assert.True(options.buttonDisableAds.activeSelf);
			// When the ad button is shown, the buttons sit 80 units apart. Once it is hidden, the
			// gap grows to 100.
			Assert.Equal(80, options.button1.localPosition.y - options.button2.localPosition.y);
			Assert.Equal(80, options.button2.localPosition.y - options.button3.localPosition.y);

			bool hidden = false;
			options.OnBeforeHide += () => hidden = true;
			// The click fires OnBeforeHide and requests only the first SKU. ADS_ENABLED stays true
			// afterwards.
			options.OnClickDisableAds();
			Assert.True(hidden);
			Assert.Equal(new[] { Constants.SKUS[0] }, options.iap.requested);
			Assert.True(Constants.ADS_ENABLED);

			Constants.ADS_ENABLED = false;
			options.Prepare();
			Assert.False(options.buttonDisableAds.activeSelf);
			Assert.Equal(100, options.button1.localPosition.y - options.button2.localPosition.y);

			Constants.ADS_ENABLED = true;
			// A device type of 0 hides the button even with ads enabled.
			AFServerLib.DEVICE_TYPE = 0;
			options.Prepare();
			Assert.False(options.buttonDisableAds.activeSelf);
		}
		finally
		{
			// These values are reset so that later tests start with ads off and device type 0.
			AFServerLib.DEVICE_TYPE = 0;
			Constants.ADS_ENABLED = false;
		}
	}
}
