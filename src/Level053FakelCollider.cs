/*
 * Handles the fakel collider's drops. It records the last vaza touched in strCollisionObjName and
 * moves fire there, unless the skull's record already holds that vaza. On release it returns fakel
 * to its start position, and a release over vaza4 lights light.
 */
using UnityEngine;

public class Level053FakelCollider : MonoBehaviour {

	public GameObject fire;
	public GameObject light;
	public GameObject lian;
	public GameObject skull;
	public GameObject fakel;
	private Vector3 fakelStartPos;

	public string strCollisionObjName;
	// Use this for initialization
	void Start () {
		// The start position is taken from fakel, since that is the object being dragged.
		fakelStartPos = fakel.transform.position;
	}

	void enableCollider() {
		this.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void touchUp() {
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		Invoke ("enableCollider", 0.4f);
		TweenPosition.Begin(fakel, 0.5f, fakelStartPos);
		// A release over vaza4 also disables fakel's BoxCollider2D.
		if (strCollisionObjName == "vaza4") {
			light.SetActive (true);
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			fakel.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.name.Contains ("vaza") && 
		    skull.GetComponent<Level053Cherep> ().strCollisionObjName != col.gameObject.name) 
		{
			// After lian appears, vaza3 is excluded, mirroring the skull's rule.
			if (!lian.activeSelf || (col.gameObject.name != "vaza3" && lian.activeSelf == true)) {
				fire.SetActive (true);
				this.gameObject.GetComponent<AudioSource> ().Play ();
				strCollisionObjName = col.gameObject.name;
				fire.transform.position = new Vector3 (col.gameObject.transform.position.x, fire.transform.position.y, fire.transform.position.z);
			}
		}

	}

	void Update () {
	}
}
