using System.Globalization;
using UnityEngine;

/// <summary>
/// The coins panel: shows the coins kept in PlayerPrefs.
/// </summary>
public class PanelMoney : MonoBehaviour
{
	private const float COUNT_TIME = 1.0f;

	public tk2dTextMesh text;

	private static PanelMoney panel;

	private int shown, from, to;
	private float time;

	void Awake()
	{
		panel = this;
		to = PlayerPrefs.GetInt("coins", 0);
		Show(to);
	}

	void Update()
	{
		// After ChangeAnimated the shown number counts up to the total over COUNT_TIME.
		if(shown != to)
		{
			time += Time.deltaTime;
			Show(from + (int)((to - from) * Mathf.Min(time / COUNT_TIME, 1.0f)));
		}
	}

	/// <summary>
	/// The number with "." between thousands: 5000 gives "5.000".
	/// </summary>
	public static string Format(int n)
	{
		return n.ToString("#,0", CultureInfo.InvariantCulture).Replace(',', '.');
	}

	public static void Change(int n)
	{
		int coins = AddCoins(n);
		if(panel)
		{
			panel.to = coins;
			panel.Show(coins);
		}
	}

	public static void ChangeAnimated(int n)
	{
		int coins = AddCoins(n);
		if(panel)
		{
			panel.from = panel.shown;
			panel.to = coins;
			panel.time = 0;
		}
	}

	private static int AddCoins(int n)
	{
		int coins = PlayerPrefs.GetInt("coins", 0) + n;
		PlayerPrefs.SetInt("coins", coins);
		return coins;
	}

	private void Show(int coins)
	{
		shown = coins;
		text.text = Format(coins);
		text.Commit();
	}
}
