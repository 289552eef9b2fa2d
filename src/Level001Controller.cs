/*
 * Runs level one's shooting loop. startFire shows the wandering aim and swaps the cowboy to his
 * second sprite. fire2 freezes the aim, plays the shot and leaves a hole where the aim stood. Half
 * a second later, toStartPos restores the first sprite and resumes wandering. openDoor ends the
 * level by hiding the aim and every hole, then opening the exit.
 */
using UnityEngine;
using System.Collections;

public class Level001Controller : MonoBehaviour {
	
	public Sprite[] arrCowboySprites;
	public GameObject cowboy;
	public GameObject hole;
	SpriteRenderer srCowboy;
	AudioSource gunShot;
	public GameObject aim;
	
	Level001Aim aimController;
	
	ArrayList holes = new ArrayList();

	bool isSherifeDead;
	
	// Use this for initialization
	void Start () {
		srCowboy = cowboy.GetComponent<SpriteRenderer>();
		gunShot = cowboy.GetComponent<AudioSource>();
		// This runs before aim is deactivated, because FindObjectOfType only returns components on
		// active objects.
		aimController = GameObject.FindObjectOfType<Level001Aim>().GetComponent<Level001Aim>();
		aim.SetActive (false);
	}
	
	public void startFire()
	{	
			aim.SetActive (true);
			aimController.moveAim ();
			srCowboy.sprite = arrCowboySprites[1];
		}

	public void fire2()
	{
		gunShot.Play();
		aim.SetActive(false);
		Invoke ("toStartPos", 0.5f);
		aimController.stopMoving ();
		// The new hole becomes the last list entry and is placed at the frozen aim position.
		holes.Add(Instantiate(hole));
		(holes[holes.Count - 1] as GameObject).transform.position = aimController.gameObject.transform.position;
	 }

	void toStartPos () {
		srCowboy.sprite = arrCowboySprites[0];
		aimController.moveAim ();
	}

	public void openDoor()
	{
			aimController.gameObject.SetActive (false);
			
			for(int i = 0;i<holes.Count;i++){
				(holes[i] as GameObject).SetActive (false);
			}
			
			this.gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
			cowboy.GetComponent<BoxCollider2D>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

}
