using UnityEngine;

/// <summary>
/// Language switch holds markers for each choice; the handlers change nothing yet.
/// </summary>
public class LanguageController : MonoBehaviour
{
	public GameObject selectedEnglish, selectedRussian;

	void Start()
	{
	}

	public void SetEnglish()
	{
	}
	
	public void SetRussian()
	{
	}
}
