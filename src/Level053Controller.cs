/*
 * Coordinates lian placement and the level's ending. lianToVaza accepts only vaza3, and only when
 * neither strCollisionObjName holds it. hideVaza moves the icons and vazas aside, then openDoor
 * follows one second later.
 */
using UnityEngine;

public class Level053Controller : MonoBehaviour {

	public GameObject fakelCollider;
	public GameObject water;
	public GameObject skull;
	public GameObject lian;
	public GameObject light3;
	public GameObject vaza1;
	public GameObject vaza2;
	public GameObject vaza3;
	public GameObject vaza4;
	public GameObject skullIcon;
	public GameObject fireIcon;
	public GameObject lianIcon;
	public GameObject waterIcon;

	// Use this for initialization
	void Start () {
	}

	public void lianToVaza(GameObject go) {
		// A vaza already claimed by water or fire can't take lian, so the three items stay on
		// different vazas.
		if (go.name == "vaza3" && skull.GetComponent<Level053Cherep> ().strCollisionObjName != go.name && fakelCollider.GetComponent<Level053FakelCollider> ().strCollisionObjName != go.name) {
			// The active inventory entry is consumed only when placement succeeds.
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			lian.SetActive (true);
			light3.SetActive (true);
		}
	}

	public void hideVaza() {
		// Each icon is parented to its vaza so it slides along with it.
		skullIcon.transform.parent = vaza1.transform;
		waterIcon.transform.parent = vaza2.transform;
		lianIcon.transform.parent = vaza3.transform;
		fireIcon.transform.parent = vaza4.transform;
		// Only x changes, and each vaza reaches a fixed x over 1 s.
		TweenPosition.Begin (vaza1, 1, new Vector3 (-4.5f, vaza1.transform.position.y, vaza1.transform.position.z));
		TweenPosition.Begin (vaza2, 1, new Vector3 (-3.5f, vaza2.transform.position.y, vaza2.transform.position.z));
		TweenPosition.Begin (vaza3, 1, new Vector3 (3.5f, vaza3.transform.position.y, vaza3.transform.position.z));
		TweenPosition.Begin (vaza4, 1, new Vector3 (4.5f, vaza4.transform.position.y, vaza4.transform.position.z));
		// The delay matches the 1 s slide, so the door opens once the vazas are clear.
		Invoke ("openDoor", 1f);
	}

	public void openDoor() {
		this.gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}

	// Update is called once per frame
	void Update () {
	}
}
