using UnityEngine;

/// <summary>
/// Sends its message to its own object when the device is shaken; with clearAfterExecuting set once the
/// message returns, it stops listening.
/// </summary>
public class ShakeListener : MonoBehaviour {

	public string message;
	public bool clearAfterExecuting;
	// At rest the device feels 1 g.
	public float shakeAcceleration = 2f;

	void Update () {
		if (Input.acceleration.magnitude < shakeAcceleration) return;
		gameObject.SendMessage (message, null, SendMessageOptions.RequireReceiver);
		if (clearAfterExecuting) {
			enabled = false;
		}
	}
}
