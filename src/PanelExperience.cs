using UnityEngine;

/// <summary>
/// Shows the player level and experience.
/// </summary>
public class PanelExperience : MonoBehaviour
{
	public tk2dTextMesh textLevel, textExp;

	public void Refresh()
	{
		textLevel.text = "" + Game.current.player_level;
		textLevel.Commit();
		textExp.text = Game.current.player_xp + "XP";
		textExp.Commit();
	}
}
