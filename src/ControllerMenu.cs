/*
 * Menu component with a quest prefab slot and empty lifecycle methods.
 */
using UnityEngine;

[AddComponentMenu("__NEW/ControllerMenu")]
public class ControllerMenu : MonoBehaviour {
	public GameObject questPrefab;

	void Awake () {
	}
	void Start () {
	}
}
