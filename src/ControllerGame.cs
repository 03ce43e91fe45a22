using UnityEngine;

/// <summary>
/// The game scene's controller; the pause dialog pauses and resumes it by message.
/// </summary>
public class ControllerGame : MonoBehaviour
{
	public bool isPaused;

	void OnPauseOn()
	{
		isPaused = true;
	}

	void OnContinue()
	{
		isPaused = false;
	}
}
