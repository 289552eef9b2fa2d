/*
 * Reloads the currently loaded level by its name.
 */
using UnityEngine;

public class RestartLevel : MonoBehaviour {

	public void restartLevel () {
		Application.LoadLevel (Application.loadedLevelName);
	}
}
