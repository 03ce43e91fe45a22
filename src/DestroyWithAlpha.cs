using UnityEngine;

/// <summary>
/// Leaves the scene: a cover fades in over half a second, then the next scene loads.
/// </summary>
public class DestroyWithAlpha : MonoBehaviour
{
	private const float FADE_TIME = 0.5f;

	private string scene;

	public static void Activate(string scene)
	{
		GameObject cover = new GameObject();
		cover.AddComponent<tk2dSprite>();
		TweenAlpha.Set(cover, 0.0f);
		DestroyWithAlpha destroy = cover.AddComponent<DestroyWithAlpha>();
		destroy.scene = scene;

		TweenAlpha tweenAlpha = TweenAlpha.Create(cover);
		tweenAlpha.fromAlpha = 0.0f;
		tweenAlpha.toAlpha = 1.0f;
		tweenAlpha.duration = FADE_TIME;
		tweenAlpha.Play();

		destroy.Invoke("LoadScene", FADE_TIME);
	}

	void LoadScene()
	{
		Application.LoadLevel(scene);
	}
}
