/*
 * About-dialog component with sprite and text slots and a static explicit sprite-collection size
 * built from 1 and 640.
 */
using UnityEngine;

[AddComponentMenu("__NEW/DialogAbout")]
public class DialogAbout : MonoBehaviour {
	public tk2dSprite sprite;
	public tk2dTextMesh text;

	private static tk2dSpriteCollectionSize SIZE = tk2dSpriteCollectionSize.Explicit(1.0f, 640.0f);
}
