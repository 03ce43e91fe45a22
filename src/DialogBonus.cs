/*
 * Bonus reward dialog. PrepareIAP shows a coin amount from a purchase or a free grant and adds it
 * to the money panel. Prepare shows one item for indexes 1 to 6 and raises that item's stored
 * store count, or shows 5,000 coins for index 7, then pulses the shown icon. Icon slots 0 to 5
 * match item indexes 1 to 6, and slot 6 is the coin icon.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogBonus")]
public class DialogBonus : Dialog {
	public tk2dTextMesh textTitle;
	public tk2dTextMesh textOk;
	public tk2dTextMesh textMessage;
	public tk2dTextMesh textCount;
	public GameObject[] icons;

	void Awake() {
		textTitle.text = Texts.Get(Texts.BONUS_TITLE);
		textTitle.Commit();
		textOk.text = Texts.Get(Texts.BONUS_OK);
		textOk.Commit();
	}
	public void PrepareIAP(int count, bool free) {
		textCount.text = "+"+PanelMoney.Format(count);
		textCount.Commit();

		// Amounts of one million or more use scale 1.7 instead of 2.
		if(count>=1000000) {
			textCount.scale = new Vector3(1.7f, 1.7f, 1.0f);
		} else {
			textCount.scale = new Vector3(2.0f, 2.0f, 2.0f);
		}

		if(free) {
			textMessage.text = Texts.Get(Texts.BONUS_FREE);
		} else {
			textMessage.text = Texts.Get(Texts.BONUS_PURCHASE);
		}
		textMessage.Commit();
		for(int i=0; i<icons.Length; i++) {
			icons[i].SetActive(false);
		}
		// After hiding all icons, only the coin icon is turned back on.
		icons[6].SetActive(true);
		PanelMoney.Change(count);
	}
	public void Prepare (int index, int type) {
		GameObject target = null;

		for(int i=0; i<icons.Length; i++) {
			icons[i].SetActive(false);
		}
		textCount.scale = new Vector3(2.0f, 2.0f, 2.0f);
		if(index>=1 && index<=6) {
			textCount.text = "+"+1;
			textCount.Commit();

			// Type 1, 2 or 3 picks the message; any other type keeps the previous text.
			if(type==1) {
				textMessage.text = Texts.Get(Texts.BONUS_THANKS);
			} else if(type==2) {
				textMessage.text = Texts.Get(Texts.BONUS_10_TIMES);
			} else if(type==3) {
				textMessage.text = Texts.Get(Texts.BONUS_MINIGAME);
			}
			textMessage.Commit();
			icons[index-1].SetActive(true);
			target = icons[index-1];
		}
		// Each store count is read with its own default before one is added. A fresh store_count_1
		// reads 3 and becomes 4, and a fresh store_count_4 reads 10 and becomes 11.
		if(index==1) {
			int count_h = PlayerPrefs.GetInt("store_count_1", 3);
			PlayerPrefs.SetInt("store_count_1", count_h+1);
		}
		if(index==2) {
			int count_m = PlayerPrefs.GetInt("store_count_2", 0);
			PlayerPrefs.SetInt("store_count_2", count_m+1);
		}
		if(index==3) {
			int count_l = PlayerPrefs.GetInt("store_count_3", 0);
			PlayerPrefs.SetInt("store_count_3", count_l+1);
		}
		if(index==4) {
			int count_o = PlayerPrefs.GetInt("store_count_4", 10);
			PlayerPrefs.SetInt("store_count_4", count_o+1);
		}
		if(index==5) {
			int count_b = PlayerPrefs.GetInt("store_count_5", 1);
			PlayerPrefs.SetInt("store_count_5", count_b+1);
		}
		if(index==6) {
			int count_d = PlayerPrefs.GetInt("store_count_6", 1);
			PlayerPrefs.SetInt("store_count_6", count_d+1);
		}
		if(index==7) {
			textCount.text = "+5.000";
			textCount.Commit();

			if(type==1) {
				textMessage.text = Texts.Get(Texts.BONUS_THANKS);
			} else if(type==2) {
				textMessage.text = Texts.Get(Texts.BONUS_10_TIMES);
			} else if(type==3) {
				textMessage.text = Texts.Get(Texts.BONUS_MINIGAME);
			}
			textMessage.Commit();
			icons[6].SetActive(true);
			PanelMoney.ChangeAnimated(5000);
			target = icons[6];
		}
		TweenScale ts = target.GetComponent<TweenScale>();
		if(ts==null) ts = target.AddComponent<TweenScale>();
		// An existing TweenScale is reused after a reset. The tween scales from 1.1 down to 1 and
		// back, repeating, with 0.9 seconds per leg.
		ts.Reset();

		float s = 1.1f;
		ts.from = new Vector3(s, s, 1.0f);
		ts.to = new Vector3(1.0f, 1.0f, 1.0f);
		ts.duration = 0.9f;
		ts.method = UITweener.Method.EaseIn;
		ts.style = UITweener.Style.PingPong;
		ts.Play(true);
	}
}
