/*
 * Level-complete dialog. Prepare awards level XP plus any quest bonus to the current game, shows
 * both amounts, and then reveals stars one by one on timers. The star count is 5 minus the hints
 * used.
 */
using UnityEngine;

public class DialogSuccess : Dialog
{
	public tk2dTextMesh levelRewards, levelBonus;
	public GameObject iconBonus;
	public GameObject[] stars;
	public tk2dTextMesh textTitle, textButtonExit;

	private int starsCount;

	void Start()
	{
		textTitle.text = Texts.Get(Texts.COMPLETE_TITLE);
		textTitle.Commit();

		textButtonExit.text = Texts.Get(Texts.COMPLETE_EXIT);
		textButtonExit.Commit();
	}
	
	public void Prepare(int usedHints)
	{
		// Example: 2 hints gives 3 stars.
		starsCount = 5-usedHints;
		LevelData level = ExchangeData.level;
		levelRewards.text = Texts.Get(Texts.REWARDS) + ": " + level.rewards + "XP";
		levelRewards.Commit();

		iconBonus.SetActive(ExchangeData.quest != null);

		// XP is added inside Prepare, so calling it twice awards the reward twice.
		Game.current.player_xp += level.rewards;

		if(ExchangeData.quest != null)
		{
			levelBonus.text = Texts.Get(Texts.BONUS) + ": " + ExchangeData.quest.bonus + "XP";
			levelBonus.Commit();

			Game.current.player_xp += ExchangeData.quest.bonus;
		}

		StarAnime();
	}

	/// <summary>
	/// The first star is always scheduled; further stars follow 0.4 s apart. With 3 stars they
	/// appear at 0.4, 0.8 and 1.2 s. Each StarAnime method plays a coin sound and turns on its
	/// star.
	/// </summary>
	public void StarAnime()
	{
		float preTime = 0.4f;
		float interval = 0.4f;

		Invoke("StarAnime1", preTime);
		if(starsCount > 1) { Invoke("StarAnime2", preTime + interval * 1); }
		if(starsCount > 2) { Invoke("StarAnime3", preTime + interval * 2); }
		if(starsCount > 3) { Invoke("StarAnime4", preTime + interval * 3); }
		if(starsCount > 4) { Invoke("StarAnime5", preTime + interval * 4); }
	}
	
	public void StarAnime1()
	{
		SoundManager.PlayCoin();
		stars[0].SetActive(true);
	}

	public void StarAnime2()
	{
		SoundManager.PlayCoin();
		stars[1].SetActive(true);
	}

	public void StarAnime3()
	{
		SoundManager.PlayCoin();
		stars[2].SetActive(true);
	}
	
	public void StarAnime4()
	{
		SoundManager.PlayCoin();
		stars[3].SetActive(true);
	}

	public void StarAnime5()
	{
		SoundManager.PlayCoin();
		stars[4].SetActive(true);
	}

	public void ClickMenu()
	{
		SoundManager.PlayClick();
		DestroyWithAlpha.Activate("SceneMenu");
	}
}
