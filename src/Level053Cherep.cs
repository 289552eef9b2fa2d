/*
 * Drives a draggable object that collects water and hands it to one of four objects named vaza1 to
 * vaza4. On release it tweens back to startPos, and its collider is briefly switched off. Trigger
 * contacts fill it with water, then record the vaza it touches in strCollisionObjName and place
 * waterIcon there. Level053FakelCollider keeps its own record, and each skips any vaza the other
 * has already claimed. Reaching vaza1 under the final conditions hides this object and, one second
 * later, starts the controller's hideVaza sequence.
 */
using UnityEngine;

public class Level053Cherep : MonoBehaviour {

	public GameObject waterIcon;
	public GameObject light1;
	public GameObject light2;
	public GameObject lian;
	public GameObject fire;
	public GameObject fakelCollider;
	public GameObject skullIcon;
	public Sprite sprSkullWithWater;
	public Sprite sprSkull;

	/// <summary>
	/// This is set only to true, on the first water contact, and it gates every later vaza branch.
	/// </summary>
	private bool isSkullWithWater;
	/// <summary>
	/// This holds the last vaza that waterIcon was moved to. It is read here and by the controller
	/// and fakel collider.
	/// </summary>
	public string strCollisionObjName;

	private Vector3 startPos;

	void Start () {
		// This is captured once, so every release returns to where the level started.
		startPos = this.gameObject.transform.position;
	} 

	void OnTouchDown(Vector2 pos)
	{
		TweenPosition.Begin(this.gameObject, 0, this.gameObject.transform.position);
	}

	void OnTouchUp()
	{
		// The collider stays off for 0.4 s of the 0.5 s tween home, so the return trip doesn't
		// register trigger contacts.
		this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		Invoke ("enableCollider", 0.4f);
		TweenPosition.Begin(this.gameObject, 0.5f, startPos);
		// The light2 check makes this a one-time event, and it also closes the water and vaza
		// branches below.
		if (strCollisionObjName == "vaza2" && !light2.activeSelf) {
			light2.SetActive (true);
			this.gameObject.GetComponent<AudioSource> ().Play ();
			this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprSkull;
		}
	}

	void enableCollider() {
		this.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.name.Contains ("water") && !isSkullWithWater && !light2.activeSelf) {
			if (!this.gameObject.GetComponent<AudioSource>().isPlaying) {
				this.gameObject.GetComponent<AudioSource>().Play ();
			}
			this.gameObject.GetComponent<SpriteRenderer> ().sprite = sprSkullWithWater;
			isSkullWithWater = true;
		}

		if (col.gameObject.name.Contains ("vaza") && isSkullWithWater && 
            !light2.activeSelf && 
            fakelCollider.GetComponent<Level053FakelCollider>().strCollisionObjName != col.gameObject.name) 
		{
			// Once lian is active, vaza3 can no longer be claimed.
			if (!lian.activeSelf || (col.gameObject.name != "vaza3" && lian.activeSelf == true)) {
				waterIcon.SetActive (true);
				strCollisionObjName = col.gameObject.name;
				waterIcon.transform.position = new Vector3 (col.gameObject.transform.position.x, waterIcon.transform.position.y, waterIcon.transform.position.z);
			}
		}
		// The finish needs lian shown, the fakel on vaza4 and this object's record left at vaza2
		// by the light2 release.
		if (col.gameObject.name == "vaza1" && isSkullWithWater && lian.activeSelf && waterIcon.activeSelf &&
		   fakelCollider.GetComponent<Level053FakelCollider> ().strCollisionObjName == "vaza4" && strCollisionObjName == "vaza2") {
			skullIcon.SetActive(true);
			this.gameObject.SetActive (false);
			light1.SetActive (true);
			Invoke ("hideVaza", 1f);
		}
	}

	void hideVaza() {
		GameObject.Find ("Items").GetComponent<Level053Controller> ().hideVaza ();
	}

	void Update() {
	}
}
