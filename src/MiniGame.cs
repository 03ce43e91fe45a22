/*
 * Fixed set of mini-games, each with an id, display name, icon string and scene name. The private
 * constructor means the static fields here are the only instances. LIST puts null at index 0 so
 * that LIST[id] returns the game with that id, from 1 (MAZES) to 13 (BUBBLE_BURST). The icon
 * values do not follow the id order.
 */
using UnityEngine;

public class MiniGame 
{
	public int id;
	public string name;
	public string icon;
	public string scene;

	private MiniGame(int id, string name, string icon, string scene)
	{
		this.id = id;
		this.name = name;
		this.icon = icon;
		this.scene = scene;
	}

	public static readonly MiniGame MAZES = new MiniGame (1, "Mazes", "4", "MiniGameMazes");
	public static readonly MiniGame CONNECT_ME = new MiniGame (2, "Connect Me", "7", "MiniGameConnect");
	public static readonly MiniGame JIGSAW = new MiniGame (3, "Jigsaw", "10", "MiniGameJigsaw");
	public static readonly MiniGame UNBLOCK_ME = new MiniGame (4, "Unblock It", "0", "MiniGameUnblock");
	public static readonly MiniGame TIC_TAC_TOE = new MiniGame (5, "Tic Tac Toe", "3", "MiniGameTicTacToe");
	public static readonly MiniGame LIGHTS_OUT = new MiniGame (6, "Lights Out", "5", "MiniGameLightsOut");
	public static readonly MiniGame SLIDERS = new MiniGame (7, "15 Sliders", "1", "MiniGameSliders");
	public static readonly MiniGame FOUR_IN_A_ROW = new MiniGame (8, "4 in a Row", "2", "MiniGameFourInARow");
	public static readonly MiniGame MEMORY_TEST = new MiniGame (9, "Memory Test", "11", "MiniGameMemoryTest");
	public static readonly MiniGame RIGHT_ORDER = new MiniGame (10, "Numbers", "12", "MiniGameNumbers");
	public static readonly MiniGame HANOI = new MiniGame (11, "Lucas' Tower", "13", "MiniGameHanoi");
	public static readonly MiniGame BUBBLE_PUZZLE = new MiniGame (12, "Bubble Puzzle", "14", "MiniGameBubbles");
	public static readonly MiniGame BUBBLE_BURST = new MiniGame (13, "Bubble Burst", "15", "MiniGameBubbleBurst");

	/// <summary>
	/// The order must match the ids: adding a game means adding it at LIST[its id].
	/// </summary>
	public static readonly MiniGame[] LIST = new MiniGame[]
	{ 
		null,
		MAZES,
		CONNECT_ME,
		JIGSAW,
		UNBLOCK_ME,
		TIC_TAC_TOE,
		LIGHTS_OUT,
		SLIDERS,
		FOUR_IN_A_ROW,
		MEMORY_TEST,
		RIGHT_ORDER,
		HANOI,
		BUBBLE_PUZZLE,
		BUBBLE_BURST
	};
}
