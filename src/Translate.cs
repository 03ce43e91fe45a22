/// <summary>
/// The current language: English when EN is set, else Russian.
/// </summary>
public class Translate
{
	public static bool EN = true;
}
