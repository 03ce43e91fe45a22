/*
 * Dialog that passes a level number on to its widget collection.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogBag")]
public class DialogBag : Dialog {
	public WidgetCollection collection;

	public void Prepare (int levelNo) {
		collection.Prepare(levelNo);
	}
}
