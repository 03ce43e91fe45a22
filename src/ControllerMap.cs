/*
 * Registers an empty map controller component in the editor menu.
 */
using UnityEngine;
using Prime31;

[AddComponentMenu("__NEW/ControllerMap")]
public class ControllerMap : MonoBehaviour {
}
