using UnityEngine;

/// <summary>
/// While isTouch is set, the object follows the finger; its own z is kept.
/// </summary>
public class DragListener : MonoBehaviour {

	public bool isTouch = true;

	void OnTouchDrag (Vector2 pos) {
		if (!isTouch) return;
		Vector3 point = Camera.main.ScreenToWorldPoint (new Vector3 (pos.x, pos.y, 0));
		gameObject.transform.position = new Vector3 (point.x, point.y, gameObject.transform.position.z);
	}
}
