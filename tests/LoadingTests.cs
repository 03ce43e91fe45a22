/*
 * Runs the loading and Degu controllers against a progress bar and checks which level variant they
 * choose and how the bar and textures advance. Start makes the bar, lets the callback build the
 * controller wired to it, then steps once so both wake.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LoadingTests : Scene
{
	private Progressor progressor;

	private void Start(System.Action<Progressor> make)
	{
		progressor = Make<Progressor>();
		make(progressor);
		Host.Step(0.01f);
	}

	private void StartLoading()
	{
		Start(bar => Make<ControllerLoading>(loading => loading.progressor = bar));
	}

	[Fact]
	public void LoadingFallsBackToLevel1AndLoadsEveryTextureBeforeTheGame()
	{
		StartLoading();
		Assert.Equal(1, ExchangeData.level.levelNo);
		Assert.Equal(1, PlayerPrefs.GetInt("Level_index_1", 0));
		// The bar starts empty and the loading music plays at once. After 1.02 s one sixth is
		// done, and by 1.52 s the bar is full and the game scene is loaded.
		Assert.Equal(0, progressor.transform.localScale.x);
		Assert.Equal(new[] { "Music/loading" }, AudioSource.played);

		Host.Run(1.02f);
		Assert.Equal(1 / 6f, progressor.transform.localScale.x, 3);
		Host.Run(0.5f);
		Assert.Equal(1, progressor.transform.localScale.x);
		Assert.Equal("SceneGame", Application.loadedLevelName);
		Assert.Equal(64, TextureHolder.GetTexture("Level_1/Layer_1/5").width);
	}

	[Fact]
	public void ALaterVisitNeverReplaysTheLastVariantUnlessDebugChoosesIt()
	{
		for (int last = 1; last <= 3; last++)
		{
			// The variant is random, so ten tries per stored variant make a repeat likely to show.
			// Each run must also store the variant it chose.
			for (int i = 0; i < 10; i++)
			{
				PlayerPrefs.SetInt("Level_index_1", last);
				StartLoading();
				Assert.NotEqual(last, ExchangeData.level.index);
				Assert.Equal(ExchangeData.level.index, PlayerPrefs.GetInt("Level_index_1", 0));
			}
		}

		// With debug selection on, the level chosen beforehand is kept as given.
		Constants.DEBUG_SELECT = true;
		ExchangeData.level = new LevelData { levelNo = 1, mode = 2, index = 3 };
		StartLoading();
		Assert.Equal(3, ExchangeData.level.index);
		Assert.Equal(2, ExchangeData.level.mode);
	}

	[Fact]
	public void MapLinesOfFewerThanFourFieldsAreSkipped()
	{
		Resources.folder = Path.Combine(Path.GetTempPath(), "loading");
		Write(Resources.folder + "/MAPS/1_1.txt", "7 10 20 2\n8 10 20\n");
		StartLoading();
		Host.Run(1.02f);
		// Only the four-field line counts, so progress reaches one half at 1.02 s rather than the
		// one sixth seen with the shipped maps.
		Assert.Equal(0.5f, progressor.transform.localScale.x);
	}

	[Fact]
	public void DeguLoadsTheGameWithoutTheDebugChoice()
	{
		Constants.DEBUG_SELECT = true;
		ExchangeData.level = new LevelData { levelNo = 1, mode = 1, index = 1 };
		PlayerPrefs.SetInt("Level_index_1", 1);
		Start(bar => Make<ControllerDegu>(degu => degu.progressor = bar));
		// Degu ignores debug selection and still picks a variant other than the stored 1.
		Assert.NotEqual(1, ExchangeData.level.index);
		Host.Run(1.5f);
		Assert.Equal(1, progressor.transform.localScale.x);
		Assert.Equal("SceneGame", Application.loadedLevelName);
	}
}
