/*
 * Runs level two. After showGun arms the player, each touch fires and leaves a fading hole.
 * Meanwhile moveCowboys raises a random cowboy every three seconds until arrCowboys is empty,
 * which opens the exit. fireToUser handles damage by shrinking and recolouring the hp bar, and
 * restarts the level when one point is left.
 */
using UnityEngine;
using System.Collections;

public class Level002Controller : MonoBehaviour {

	public GameObject gun;
	public GameObject gun2;
	public bool isGunExist;
	ArrayList holes = new ArrayList();
	public GameObject cowboy1;
	public GameObject cowboy2;
	public GameObject cowboy3;
	public GameObject hp;
	int hp_count = 6;
	public GameObject hole;
	public GameObject manCry;
	public ArrayList arrCowboys = new ArrayList();

	// Use this for initialization
	void Start () {
		arrCowboys.Add(cowboy1);
		arrCowboys.Add(cowboy2);
		arrCowboys.Add(cowboy3);
		Invoke ("moveCowboys", 1f);
		TweenColor.Begin (hp, 0.0f, Color.green);
	}
	
	//show hole in click position
	void OnTouchDown(Vector2 pos){
		// Touches do nothing until showGun sets isGunExist.
		if(isGunExist == false)return;
		Vector3 point = Vector3.zero;
		animateGun ();
		holes.Add(Instantiate(hole));

		point = Camera.main.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0));

		(holes[holes.Count - 1] as GameObject).transform.position = new Vector3(point.x, point.y, 0);
		// The hole fades to transparent over 10 seconds.
		TweenColor.Begin((holes[holes.Count - 1] as GameObject), 10, new Color32(1, 1, 1, 0));

		// Once more than 15 holes exist, the five oldest are destroyed, so 16 holes drop back to
		// 11.
		if(holes.Count >  15) {
			for(int i=0;i<5;i++) {
				DestroyObject(holes[0] as GameObject);
				holes.RemoveAt(0);
			}
		}
	}

	public void fireToUser() {

		hp_count --;
		// Removing 1/hp_count of the current width shrinks the bar in equal fifths of its starting
		// width: going from 6 to 5 leaves 4/5, then 3/5, 2/5, 1/5, and at 1 the width reaches
		// zero.
		TweenScale.Begin(hp, 0.2f, new Vector3(hp.transform.lossyScale.x - hp.transform.lossyScale.x / hp_count, hp.transform.lossyScale.y, hp.transform.lossyScale.z));

		if(hp_count == 3) {
			TweenColor.Begin (hp, 0.0f, new Color32 (251, 7, 7, 255));
		}

		// Game over fires at one point, on the same hit that empties the bar.
		if(hp_count == 1) { //game over
			manCry.GetComponent<AudioSource>().Play();
			Invoke("restartLevel", 1f);
		}
	}

	public void restartLevel() {
		GameObject.FindObjectOfType<RestartLevel> ().GetComponent<RestartLevel> ().restartLevel ();
	}

	public void showGun() {
		gun2.SetActive (false);
		gun.SetActive (true);
		isGunExist = true;
	}

	//random cowboys moving
	void moveCowboys() {
		// In the win case, returning without re-invoking ends the cowboy loop.
		if (arrCowboys.Count == 0) {
			//win event
			this.gameObject.GetComponent<AudioSource> ().Play ();
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			return;
		}
		(arrCowboys [Random.Range(0, arrCowboys.Count)] as GameObject).GetComponent<Level002Cowboy> ().moveCowboyUp ();
		Invoke ("moveCowboys", 3);
	}

	public void animateGun() {
		TweenRotation.Begin (gun, 0.1f, Quaternion.Euler (0,0,5));
		gun.GetComponent<AudioSource> ().Play ();
		// The muzzle flash shows for 0.1 s while the gun tilts 5 degrees, and hideFire undoes
		// both.
		gun.transform.FindChild ("fire").gameObject.SetActive (true);
		Invoke ("hideFire", 0.1f);
	}

	void hideFire() {
		gun.transform.FindChild ("fire").gameObject.SetActive (false);
		TweenRotation.Begin (gun, 0.1f, Quaternion.Euler (0,0,0));
	}

	// Update is called once per frame
	void Update () {

	}
	

}
