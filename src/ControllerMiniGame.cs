/*
 * Handles the end and exit of a mini-game. The game calls CompleteGame, which schedules
 * ShowComplete to label the result and open the completion dialog. The buttons then reload the
 * mini-game list or the current scene through a loading dialog. isFinished lets only the first
 * completion count, and disabled ignores further clicks once a reload has started.
 */
using UnityEngine;

[AddComponentMenu("__NEW/ControllerMiniGame")]
public class ControllerMiniGame : MonoBehaviour {
	public ControllerCommonDialog dialogComplete;
	public ControllerCommonDialog dialogLoading;
	public tk2dTextMesh solvedText, solvedTextShadow;
	public bool isFinished, isPaused;
	
	private int gameResult;
	private bool disabled=false;

	void Awake () {
		isFinished = false;
	}
	public void PlayClick() {
		SoundManager.PlayClick();
	}
	/// <summary>
	/// The half-second Invoke delay puts the loading dialog on screen before the scene load starts.
	/// </summary>
	public void OnClickHome () {
		isFinished = true;
		dialogLoading.Show();
		Invoke("LoadBack", 0.5f);
	}
	public void LoadBack() {
		Application.LoadLevel("SceneMiniGames");
	}
	public void OnClickRestart () {
		isFinished = true;
		dialogLoading.Show();
		Invoke("LoadRestart", 0.5f);
	}
	public void LoadRestart() {
		Application.LoadLevel(Application.loadedLevelName);
	}
	void Update() {
		// The Escape, Home and Menu keys all act as the home button.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Menu)) {
			EscapeClick();
		}
	}
	public void EscapeClick() {
		if(disabled) return;
		SoundManager.PlayClick();
		OnClickHome();
	}
	public void OnCompleteOk () {
		if(disabled) return;
		SoundManager.PlayClick();
		// OK only acts after ShowComplete has set isPaused. It hands the loading dialog this
		// object and the method name "LoadBack".
		if(isPaused) {
			dialogComplete.Hide();
			disabled = true;
			dialogLoading.target = gameObject;
			dialogLoading.message = "LoadBack";
			dialogLoading.Show();
		}
	}
	public void OnCompleteRestart () {
		if(disabled) return;
		SoundManager.PlayClick();
		dialogComplete.Hide();
		disabled = true;
		dialogLoading.target = gameObject;
		dialogLoading.message = "LoadRestart";
		dialogLoading.Show();
	}	
	/// <summary>
	/// This overload waits one second, and the other takes its delay as a parameter. Calls after
	/// the first one, or after home or restart set isFinished, are ignored.
	/// </summary>
	public void CompleteGame (int result) {
		if(!isFinished) {
			gameResult = result;
			isFinished = true;
			Invoke("ShowComplete", 1);
		}
	}
	public void CompleteGame (int result, float delay) {
		if(!isFinished) {
			gameResult = result;
			isFinished = true;
			Invoke("ShowComplete", delay);
		}
	}
	public void ShowComplete () {
		if(solvedText!=null) {
			// Result codes 1 to 4 choose the label; any other value keeps the text already shown.
			if(gameResult==1) {
				solvedText.text = "Solved!";
			} else if(gameResult==2) {
				solvedText.text = "You Won";
			} else if(gameResult==3) {
				solvedText.text = "You Lost";
			} else if(gameResult==4) {
				solvedText.text = "Game Draw";
			}
			solvedTextShadow.text = solvedText.text;
			solvedText.Commit();
			solvedTextShadow.Commit();
		}
		SoundManager.PlayWin();
		isPaused = true;
		dialogComplete.Show();
	}
}
