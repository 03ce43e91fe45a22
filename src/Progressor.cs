using UnityEngine;

/// <summary>
/// A progress bar: its horizontal scale is the part done.
/// </summary>
public class Progressor : MonoBehaviour
{
	public void SetProgress(int count, int total)
	{
		Vector3 scale = transform.localScale;
		transform.localScale = new Vector3((float)count / total, scale.y, scale.z);
	}
}
