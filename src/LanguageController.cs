using UnityEngine;

/// <summary>
/// Language switch holds markers for each choice; the marker of the current language shows.
/// </summary>
public class LanguageController : MonoBehaviour
{
	public GameObject selectedEnglish, selectedRussian;

	void Start()
	{
		selectedEnglish.SetActive(Translate.EN);
		selectedRussian.SetActive(!Translate.EN);
	}

	public void SetEnglish()
	{
		Translate.EN = true;
		Start();
	}
	
	public void SetRussian()
	{
		Translate.EN = false;
		Start();
	}
}
