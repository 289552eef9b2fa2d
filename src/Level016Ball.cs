/*
 * Moves the ball of a swipe puzzle. Level016Desk sets one of the four swipe flags, and Update
 * slides the ball that way each frame. Touching any object whose name contains button stops the
 * ball just short of it and lets the desk accept the next swipe. Reaching the object named exit
 * starts timed calls: hideDesk after 1 s, then openDoor 1.5 s later.
 */
using UnityEngine;

public class Level016Ball : MonoBehaviour
{
	public GameObject audioCol;
	public GameObject toolboxAudio;
	public GameObject desk;
	public bool isSwipeRight;
	public bool isSwipeLeft;
	public bool isSwipeTop;
	public bool isSwipeBottom;
	
	private Level016Desk deskController;
	private AudioSource colisSource;
	private float ballSpeed = 0.05f;
			
	
	// Use this for initialization
	void Start ()
	{	
		deskController = FindObjectOfType<Level016Desk>().GetComponent<Level016Desk>();
		colisSource = audioCol.GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.name.Contains("button")){
			if (isSwipeRight) {
				// Stops 0.3 units left of the button on x and keeps the ball's own y. A button at
				// x 2.0 gives a target x of 1.7, reached in 0.06 s.
				TweenPosition.Begin(gameObject,0.06f,new Vector3(col.gameObject.transform.localPosition.x-0.3f,gameObject.transform.localPosition.y,col.gameObject.transform.localPosition.z));
			}

			if (isSwipeLeft) {
				TweenPosition.Begin(gameObject,0.06f,new Vector3(col.gameObject.transform.localPosition.x+0.3f,gameObject.transform.localPosition.y,col.gameObject.transform.localPosition.z));
			}

			if(isSwipeBottom){
				TweenPosition.Begin(gameObject,0.06f,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y+0.3f,col.gameObject.transform.localPosition.z));
			}

			if (isSwipeTop) {
				TweenPosition.Begin(gameObject,0.06f,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y-0.3f,col.gameObject.transform.localPosition.z));
			}
			// Clearing isRunning lets the desk read swipes again, and clearing every flag stops
			// Update from moving the ball.
			deskController.isRunning = false;
			colisSource.Play();
			isSwipeRight = false;
			isSwipeLeft = false;
			isSwipeTop = false;
			isSwipeBottom = false;
		}
		if (col.gameObject.name == "exit") {
			deskController.gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().Play();
			Invoke("hideDesk",1f);
		}
	}

	void hideDesk ()
	{
		TweenScale.Begin(desk,1,Vector3.zero);
		TweenRotation.Begin (desk,1,Quaternion.Euler (new Vector3(0,0,120)));
		// With the collider off, the ball raises no more triggers while the desk shrinks and turns
		// away.
		gameObject.GetComponent<CircleCollider2D>().enabled = false;
		Invoke ("openDoor",1.5f);
	}

	public void openDoor(){
		toolboxAudio.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update ()
	{
		// Moves 0.05 local units per frame, not per second. Right wins over left and top over
		// bottom if both are set, and one horizontal and one vertical flag can act together.
		if (isSwipeRight) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + ballSpeed,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}
		else if (isSwipeLeft) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x - ballSpeed,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}

		if (isSwipeTop) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y+ballSpeed,gameObject.transform.localPosition.z);
		}
		else if(isSwipeBottom){
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y-ballSpeed,gameObject.transform.localPosition.z);
		}
	}
}
