/*
 * Checks the top shelf's music and sound switches and the zoom buttons, and that the static lists
 * of mini-games and map places line up. ZoomButton adds the button during wiring so the zoom
 * controller finds it on wake, and tests drive it through Press and Release.
 */
using UnityEngine;
using Xunit;

public class SoundAndZoomTests : Scene
{
	[Fact]
	public void TopShelfSwitchesAreStoredAndSilenceTheirSounds()
	{
		// Music is off before the shelf wakes, so its icon must read music-off.
		MusicManager.musicEnabled = false;
		ControllerTopShelf shelf = Make<ControllerTopShelf>(s => { s.buttonMusic = Sprite(); s.buttonSound = Sprite(); });
		Host.Step(0.01f);
		Assert.Equal("music-off", Name(shelf.buttonMusic));
		Assert.Equal("sound-on", Name(shelf.buttonSound));

		MusicManager.PlayLoading();
		// With music off nothing plays. Turning it on stores 1, and the same call then records the
		// loading track.
		Assert.Empty(AudioSource.played);
		shelf.OnMusicClick();
		Assert.Equal(1, PlayerPrefs.GetInt(Constants.PREF_MUSIC, 0));
		Assert.Equal("music-on", Name(shelf.buttonMusic));
		MusicManager.PlayLoading();
		Assert.Equal(new[] { "Music/loading" }, AudioSource.played);
		shelf.OnMusicClick();
		Assert.Equal(0, PlayerPrefs.GetInt(Constants.PREF_MUSIC, 1));

		SoundManager.PlayClick();
		// The click is the second sound recorded. Once sound is switched off a click adds nothing,
		// so the count stays at 2.
		Assert.Equal("Sounds/click", AudioSource.played[1]);
		shelf.OnSoundClick();
		Assert.Equal(0, PlayerPrefs.GetInt("sound_fx", 1));
		Assert.Equal("sound-off", Name(shelf.buttonSound));
		SoundManager.PlayClick();
		Assert.Equal(2, AudioSource.played.Count);
	}

	private tk2dButton ZoomButton(DraggablePanel road, bool zoomIn, bool zoomOut)
	{
		ControllerZoom zoom = Make<ControllerZoom>(z =>
		{
			z.road = road; z.ZoomIn = zoomIn; z.ZoomOut = zoomOut;
			z.gameObject.AddComponent<tk2dButton>();
		});
		Host.Step(0.01f);
		return zoom.GetComponent<tk2dButton>();
	}

	[Fact]
	public void HoldingAZoomButtonZoomsTheRoadWithinItsBoundsUntilRelease()
	{
		DraggablePanel road = Make<DraggablePanel>();
		road.transform.localScale = new Vector3(0.75f, 0.75f, 1);
		tk2dButton zoomIn = ZoomButton(road, true, false);
		zoomIn.Press();
		// Holding zoom in grows the road from 0.75 to between 0.8 and 0.9 in 0.2 s, and it stops
		// at 1.
		Host.Run(0.2f);
		float scale = road.transform.localScale.x;
		Assert.InRange(scale, 0.8f, 0.9f);
		Host.Run(1);
		Assert.Equal(1, road.transform.localScale.x);

		tk2dButton zoomOut = ZoomButton(road, false, true);
		// After release, zoom-out has run for 0.2 s and the scale then stays put, so nothing keeps
		// zooming after Release.
		zoomIn.Release();
		zoomOut.Press();
		Host.Run(0.2f);
		zoomOut.Release();
		scale = road.transform.localScale.x;
		Assert.InRange(scale, 0.85f, 0.95f);
		Host.Run(0.5f);
		Assert.Equal(scale, road.transform.localScale.x);

		// A button with both flags set is expected to end at the lower bound of 0.5.
		ZoomButton(road, true, true).Press();
		Host.Run(2);
		Assert.Equal(0.5f, road.transform.localScale.x);
	}

	[Fact]
	public void MiniGamesAndMapPlacesAreListedInOrder()
	{
		// Each entry from 1 on holds its own index as its id; entry 0 is not checked.
		for (int id = 1; id < MiniGame.LIST.Length; id++) Assert.Equal(id, MiniGame.LIST[id].id);
		Assert.Equal("MiniGameBubbleBurst", MiniGame.LIST[13].scene);
		Assert.True(MapCoords.PLACES.Length >= Constants.LEVELS);
	}
}
