/*
 * Runs one of several balls that each slide to their own cell. Touching an enabled ball makes
 * Level018Controller disable the others, a swipe past 40 units sets one direction flag, and Update
 * moves the ball 0.05 local units per frame until a trigger stops it. On its own cell the ball
 * sinks, shrinks, deactivates and asks the controller to check for completion. A stop or a swipe
 * that starts no move re-enables every ball.
 */
using UnityEngine;

public class Level018Ball : MonoBehaviour
{
	public GameObject audioCol;
	public GameObject magicAudio;

	private float touchDownPosX;
	private float touchDownUpX;
	private float touchDownPosY;
	private float touchDownUpY;
	public bool isDragged;
	public bool isRunning;
	public bool isEnable;
	public bool isSwipeRight;
	public bool isSwipeLeft;
	public bool isSwipeTop;
	public bool isSwipeBottom;

	private AudioSource colisSource;
	private AudioSource swipeSource;
	private Level018Controller controller;
	private float ballSpeed = 0.05f;
	// Use this for initialization
	void Start ()
	{
		colisSource = audioCol.GetComponent<AudioSource>();
		swipeSource = gameObject.GetComponent<AudioSource>();
		controller = FindObjectOfType<Level018Controller>().GetComponent<Level018Controller>();
		isEnable = true;
	}

	void OnTouchDown (Vector2 pos)
	{
		if (isEnable) {
			touchDownPosX = pos.x;
			touchDownPosY = pos.y;	
			// Only this ball keeps isEnable true, so touches on the other balls are ignored until
			// enableBallCollider runs.
			controller.disableBallCollider(gameObject.name);
		}
	}
	
	void OnTouchDrag (Vector2 pos)
	{
		if (isRunning || !isEnable) {
			return;
		}
		isDragged = true;
		touchDownUpX = pos.x;
		touchDownUpY = pos.y;
	}
	
	void OnTouchUp ()
	{
		if (isDragged) {
			// Same test as a right swipe: down at x 100 and up at 150 gives -50, which is below
			// -40. Horizontal tests come first, so a diagonal past 40 on both axes counts as
			// horizontal.
			if (touchDownPosX - touchDownUpX < -40) {
				isSwipeRight = true;
				isRunning = true;
				swipeSource.Play();
			}
			else if (touchDownPosX - touchDownUpX > 40) {
				isSwipeLeft = true;
				swipeSource.Play();
				isRunning = true;
			}
			else if(touchDownPosY - touchDownUpY < -40){
				isSwipeTop = true;
				swipeSource.Play();
				isRunning = true;
			}
			else if(touchDownPosY - touchDownUpY > 40){
				isSwipeBottom = true;
				isRunning = true;
				swipeSource.Play();
			} else {
				// A drag of 40 units or less on both axes starts no move, so the other balls are
				// released again.
				controller.enableBallCollider();
			}
		} else if (isEnable && !isRunning) {
			controller.enableBallCollider();
		}
		isDragged = false;
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.name.Contains("cell") ||
		col.gameObject.name.Contains("yellow") ||
		col.gameObject.name.Contains("red") ||
		col.gameObject.name.Contains("purple")){
			if (isSwipeRight) {
				// The ball's own cell is a trigger whose name contains both this ball's name and
				// cell. Any other matched object is an obstacle.
				if (col.gameObject.name.Contains(gameObject.name) && col.gameObject.name.Contains("cell")) {
					onCollise(col.gameObject);
				}else{
					// Backs off to 0.5 units left of the obstacle in 0.1 s, so an obstacle at x
					// 1.5 gives x 1.0.
					TweenPosition.Begin(gameObject,0.1f,new Vector3(col.gameObject.transform.localPosition.x-0.5f,gameObject.transform.localPosition.y,col.gameObject.transform.localPosition.z));
				}
			controller.enableBallCollider();
			}
			
			if (isSwipeLeft) {
				if (col.gameObject.name.Contains(gameObject.name) && col.gameObject.name.Contains("cell")) {
					onCollise(col.gameObject);
				}else{
					TweenPosition.Begin(gameObject,0.1f,new Vector3(col.gameObject.transform.localPosition.x+0.5f,gameObject.transform.localPosition.y,col.gameObject.transform.localPosition.z));
				}
			controller.enableBallCollider();
			}
			
			if(isSwipeBottom){
				if (col.gameObject.name.Contains(gameObject.name) && col.gameObject.name.Contains("cell")) {
					onCollise(col.gameObject);
				}else{
					TweenPosition.Begin(gameObject,0.1f,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y+0.5f,col.gameObject.transform.localPosition.z));
				}
			controller.enableBallCollider();
			}
			
			if (isSwipeTop) {
				if (col.gameObject.name.Contains(gameObject.name) && col.gameObject.name.Contains("cell")) {
					onCollise(col.gameObject);
				}else{
					TweenPosition.Begin(gameObject,0.1f,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y-0.5f,col.gameObject.transform.localPosition.z));
				}
			controller.enableBallCollider();
			}
		
			// These resets run for every matched trigger, even one reached with no swipe flag set,
			// and each one plays the collision sound.
			isRunning = false;
			colisSource.Play();
			isSwipeRight = false;
			isSwipeLeft = false;
			isSwipeTop = false;
			isSwipeBottom = false;
		}
	}
	
	void onCollise (GameObject gObject)
	{
		// Centres the ball on the cell and sets z to -1.
		TweenPosition.Begin(gameObject,0.1f,new Vector3(gObject.transform.localPosition.x,gObject.transform.localPosition.y,-1));
		// With the collider off, the ball raises no more triggers while it sinks.
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		// scaleBall runs 0.2 s later, then disablePoint runs 0.5 s after that, when the 0.5 s
		// shrink ends.
		Invoke("scaleBall",0.2f);
		magicAudio.GetComponent<AudioSource>().Play();
	}

	void scaleBall ()
	{
		TweenScale.Begin (gameObject,0.5f,Vector3.zero);
		Invoke("disablePoint",0.5f);
	}

	void disablePoint ()
	{
		gameObject.SetActive(false);
		// The ball is deactivated before checkFinish, so the controller's count of active points
		// no longer includes it.
		controller.checkFinish();
	}

	// Update is called once per frame
	void Update ()
	{
		if (isSwipeRight) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + ballSpeed,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}
		else if (isSwipeLeft) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x - ballSpeed,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}

		if (isSwipeTop) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y+ballSpeed,gameObject.transform.localPosition.z);
		}
		else if (isSwipeBottom) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y-ballSpeed,gameObject.transform.localPosition.z);
		}
	}
}
