using UnityEngine;

/// <summary>
/// On the main camera: turns the finger into OnTouchDown(Vector2), OnTouchDrag(Vector2) and OnTouchUp(),
/// in screen pixels, sent to the front-most object whose collider was under the finger at the press.
/// </summary>
public class TouchListener : MonoBehaviour {

	GameObject touched;
	Vector2 lastPos;

	void Update () {
		Vector2 pos = Input.mousePosition;
		if (Input.GetMouseButtonDown (0)) {
			touched = objectAt (pos);
			if (touched != null) {
				touched.SendMessage ("OnTouchDown", pos, SendMessageOptions.DontRequireReceiver);
			}
		} else if (Input.GetMouseButton (0)) {
			if (touched != null && pos != lastPos) {
				touched.SendMessage ("OnTouchDrag", pos, SendMessageOptions.DontRequireReceiver);
			}
		} else if (Input.GetMouseButtonUp (0)) {
			if (touched != null) {
				touched.SendMessage ("OnTouchUp", null, SendMessageOptions.DontRequireReceiver);
			}
			touched = null;
		}
		lastPos = pos;
	}

	// The smallest z is nearest the camera.
	GameObject objectAt (Vector2 pos) {
		GameObject front = null;
		foreach (Collider2D col in Physics2D.OverlapPointAll (Camera.main.ScreenToWorldPoint (pos))) {
			if (front == null || col.transform.position.z < front.transform.position.z) {
				front = col.gameObject;
			}
		}
		return front;
	}
}
