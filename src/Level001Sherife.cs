/*
 * Reacts when a spawned hole touches this object: it hides the hole, switches to the hit sprite,
 * plays a sound and sinks 0.7 units over 0.5 s, then asks Level001Controller to open the door
 * after the same delay.
 */
using UnityEngine;

public class Level001Sherife : MonoBehaviour {

	Level001Controller controller;
	public Sprite sprSherife;

	// Use this for initialization
	void Start () {
		controller = GameObject.FindObjectOfType<Level001Controller>().GetComponent<Level001Controller>();
	}

	void OnTriggerEnter2D(Collider2D col){
		// Unity names instantiated copies with a "(Clone)" suffix, so this matches the holes
		// spawned by Level001Controller.
		if (col.gameObject.name == "hole(Clone)") {
			col.gameObject.SetActive (false);
			this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprSherife;
			// Disabling the collider keeps later holes from retriggering the hit.
			this.gameObject.GetComponent<PolygonCollider2D> ().enabled = false;
			this.gameObject.GetComponent<AudioSource> ().Play ();
			TweenPosition.Begin (this.gameObject, 0.5f, new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y - 0.7f , this.gameObject.transform.position.z));

			Invoke("openDoor", 0.5f);
		}
	}

	void openDoor(){
		controller.openDoor ();
	}
	

	// Update is called once per frame
	void Update () {
	
	}
}
