/*
 * Pins this object with a zero-length tween on touch down and passes release handling to
 * Level053FakelCollider.
 */
using UnityEngine;

public class Level053Fakel : MonoBehaviour {

	public GameObject fakelCollider;
	// Use this for initialization
	void Start () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		TweenPosition.Begin(this.gameObject, 0, this.gameObject.transform.position);
	}
	
	void OnTouchUp()
	{
		fakelCollider.GetComponent<Level053FakelCollider> ().touchUp ();	
	}
	
	void Update() {
	}
}
