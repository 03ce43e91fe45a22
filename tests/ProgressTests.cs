/*
 * Checks the bonus, bag and debug dialogs and the money panel against stored progress. Bonus wires
 * a bonus dialog with seven icons; items 4 and 7 light icons 3 and 6, so tests can see which icon
 * a grant lights.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : Scene
{
	private DialogBonus Bonus()
	{
		return Make<DialogBonus>(d =>
		{
			d.textTitle = Text(); d.textOk = Text(); d.textMessage = Text(); d.textCount = Text();
			d.icons = new GameObject[7];
			for (int i = 0; i < 7; i++) d.icons[i] = new GameObject();
		});
	}

	[Fact]
	public void BonusGrantsOneStoreItemFromItsDefault()
	{
		DialogBonus bonus = Bonus();
		// Item 4 for reason 2 lights icon 3 and adds one to its count, stored as 11, one above the
		// count it starts from.
		bonus.Prepare(4, 2);
		Assert.Equal("+1", bonus.textCount.text);
		Assert.Equal("A gift for playing 10 times!", bonus.textMessage.text);
		Assert.True(bonus.icons[3].activeSelf);
		Assert.False(bonus.icons[0].activeSelf);
		Assert.Equal(11, PlayerPrefs.GetInt("store_count_4", 0));
		// Item 1 ends at 4 in the same way.
		bonus.Prepare(1, 1);
		Assert.Equal(4, PlayerPrefs.GetInt("store_count_1", 0));

		Host.Run(0.45f);
		// The icon keeps pulsing: its scale lies between 1.01 and 1.09 at 0.45 s and again at 1.35
		// s.
		Assert.InRange(bonus.icons[0].transform.localScale.x, 1.01f, 1.09f);
		Host.Run(0.9f);
		Assert.InRange(bonus.icons[0].transform.localScale.x, 1.01f, 1.09f);
	}

	[Fact]
	public void BonusOf5000CoinsCountsUpAndBoughtCoinsShowAtOnce()
	{
		PanelMoney panel = Make<PanelMoney>(p => p.text = Text());
		DialogBonus bonus = Bonus();
		bonus.Prepare(7, 3);
		// Counts use dots as thousand separators.
		Assert.Equal("+5.000", bonus.textCount.text);
		Assert.Equal("A prize for the mini-game!", bonus.textMessage.text);
		Assert.True(bonus.icons[6].activeSelf);
		Assert.Equal(5000, PlayerPrefs.GetInt("coins", 0));
		// The money panel counts up to 5.000 over about a second instead of jumping.
		Host.Run(0.5f);
		Assert.NotEqual("0", panel.text.text);
		Assert.NotEqual("5.000", panel.text.text);
		Host.Run(0.6f);
		Assert.Equal("5.000", panel.text.text);

		// Bought coins reach the panel at once: 5000 plus 1234567 reads 1.239.567. The long label
		// is shown at scale 1.7 and a short one at 2. The flag picks the free-coins message.
		bonus.PrepareIAP(1234567, false);
		Assert.Equal("+1.234.567", bonus.textCount.text);
		Assert.Equal(1.7f, bonus.textCount.scale.x);
		Assert.Equal("Thank you for your purchase!", bonus.textMessage.text);
		Assert.Equal("1.239.567", panel.text.text);
		bonus.PrepareIAP(500, true);
		Assert.Equal(2, bonus.textCount.scale.x);
		Assert.Equal("Free coins for you!", bonus.textMessage.text);
	}

	[Fact]
	public void BagShowsOnlyTheCollectiblesFound()
	{
		PlayerPrefs.SetInt("finded_1_1", 1);
		PlayerPrefs.SetInt("finded_1_3", 1);
		WidgetCollection collection = Make<WidgetCollection>(c => c.items = new[] { Sprite(), Sprite(), Sprite() });
		Make<DialogBag>(d => d.collection = collection).Prepare(1);
		// Found collectibles 1 and 3 show, with sprites named by their original image path;
		// collectible 2 is hidden.
		Assert.Equal("Level_1/Original/1", Name(collection.items[0]));
		Assert.False(collection.items[1].gameObject.activeSelf);
		Assert.True(collection.items[2].gameObject.activeSelf);
	}

	[Fact]
	public void DebugPanelSetsItemsDebugSelectAndLevelsUp()
	{
		GameObject[] locks = { new GameObject(), new GameObject(), new GameObject() };
		DialogDebug debug = Make<DialogDebug>(d =>
		{
			d.icon1 = new GameObject(); d.icon2 = new GameObject(); d.icon3 = new GameObject();
			d.modeOn = Text();
			d.panel = Make<WidgetHorizontalScrollView>(p => p.locks = locks);
			d.expPanel = Make<PanelExperience>(p => { p.textLevel = Text(); p.textExp = Text(); });
		});
		// The step lets the dialog wake and set its icons and mode label from the starting values,
		// where ITEMS_TO_FIND is 0.
		Host.Step(0.01f);
		Assert.True(debug.icon2.activeSelf);
		Assert.False(debug.icon1.activeSelf);
		Assert.Equal("OFF", debug.modeOn.text);
		debug.Click50();
		Assert.Equal(50, Constants.ITEMS_TO_FIND);
		Assert.True(debug.icon3.activeSelf);

		// Turning debug selection on also shows lock 1. A level up to 2 moves the visible lock
		// from 1 to 2 and updates the experience panel.
		debug.DebugSelect();
		Assert.True(Constants.DEBUG_SELECT);
		Assert.Equal("ON", debug.modeOn.text);
		Assert.True(locks[1].activeSelf);

		debug.ClickLevelUp();
		Assert.Equal(2, Game.current.player_level);
		Assert.False(locks[1].activeSelf);
		Assert.True(locks[2].activeSelf);
		Assert.Equal("2", debug.expPanel.textLevel.text);
	}
}
