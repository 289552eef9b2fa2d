using UnityEngine;

/// <summary>
/// The level's exit door, on the object named "Exit"; its Animator plays the opening.
/// </summary>
public class Exit : MonoBehaviour {

	public void openDelayed_1 () {
		Invoke ("open", 1f);
	}

	void open () {
		gameObject.GetComponent<Animator> ().SetTrigger ("open");
	}
}
