// Plays the host's part for the loading scene on the shipped level 1 data: makes the scene's
// objects and wires them as the scene would, then steps frames until SceneGame is loaded, printing
// the progress bar as it goes. Run it from the repository's top folder, where Assets/ is.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Progressor progressor = new GameObject().AddComponent<Progressor>();

		GameObject loading = new GameObject();
		loading.SetActive(false);
		loading.AddComponent<ControllerLoading>().progressor = progressor;
		loading.SetActive(true);

		float shown = -1;
		while (Application.loadedLevelName != "SceneGame")
		{
			Host.Step(1 / 30f);
			float progress = progressor.transform.localScale.x;
			if (progress != shown)
			{
				shown = progress;
				Console.WriteLine("progress: " + (int)Math.Round(progress * 100) + "%");
			}
		}
	}
}
