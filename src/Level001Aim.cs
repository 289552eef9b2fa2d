/*
 * Keeps an aim object wandering: moveAim tweens it to a random point over 0.5 s and re-invokes
 * itself every 0.5 s until stopMoving cancels the loop.
 */
using UnityEngine;

public class Level001Aim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void moveAim()
	{
		TweenPosition.Begin (this.gameObject,  0.5f, new Vector3 (Random.Range (-1.7f, 1.7f), Random.Range (-1.5f, 2.0f), this.gameObject.transform.position.z));
		Invoke ("moveAim", 0.5f);
	}

	public void stopMoving()
	{
		CancelInvoke ();
		// A zero-duration tween to the current position overrides the running one and freezes the
		// aim where it is.
		TweenPosition.Begin (this.gameObject, 0.0f, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, this.gameObject.transform.position.z) );
	}

	// Update is called once per frame
	void Update () {
	
	}
}
