using UnityEngine;

/// <summary>
/// A cowboy of the shooting gallery. Raised by the controller, he is taken out of the game by a hole that
/// hits him while he is up; if none does before upTime is over, he fires at the player and goes down.
/// </summary>
public class Level002Cowboy : MonoBehaviour {

	public float upTime = 2f;
	public float upHeight = 1.5f;
	bool isUp;
	Vector3 downPos;
	Level002Controller controller;

	void Start () {
		controller = FindObjectOfType<Level002Controller> ().GetComponent<Level002Controller> ();
		downPos = gameObject.transform.localPosition;
	}

	public void moveCowboyUp () {
		CancelInvoke ();
		isUp = true;
		TweenPosition.Begin (gameObject, 0.3f, new Vector3 (downPos.x, downPos.y + upHeight, downPos.z));
		Invoke ("fireToUser", upTime);
	}

	void fireToUser () {
		if (gameObject.GetComponent<AudioSource> () != null) {
			gameObject.GetComponent<AudioSource> ().Play ();
		}
		controller.fireToUser ();
		moveCowboyDown ();
	}

	void moveCowboyDown () {
		isUp = false;
		TweenPosition.Begin (gameObject, 0.3f, downPos);
	}

	void OnTriggerEnter2D (Collider2D col) {
		// The name Unity gives a copy of the prefab "hole".
		if (isUp && col.gameObject.name == "hole(Clone)") {
			CancelInvoke ();
			controller.arrCowboys.Remove (gameObject);
			moveCowboyDown ();
		}
	}
}
