/*
 * Reads a swipe on the desk and hands its direction to the Level016Ball. Touch down stores the
 * start point, each drag stores the latest point, and touch up picks a direction when the move
 * passes 40 units on an axis.
 */
using UnityEngine;

public class Level016Desk : MonoBehaviour
{
	public GameObject ball;
	private float touchDownPosX;
	private float touchDownUpX;
	private float touchDownPosY;
	private float touchDownUpY;
	public bool isDragged;
	public bool isRunning;

	private Level016Ball ballController;
	private AudioSource descAudio;
	// Use this for initialization
	void Start ()
	{	
		ballController = FindObjectOfType<Level016Ball>().GetComponent<Level016Ball>();
		descAudio = gameObject.GetComponent<AudioSource>();
	}

	void OnTouchDown(Vector2 pos){
		touchDownPosX = pos.x;
		touchDownPosY = pos.y;
	}

	void OnTouchDrag(Vector2 pos){
		// isRunning stays true until the ball hits a button, so drags during a move are ignored
		// and the touch up that follows does nothing.
		if (isRunning) {
			return;
		}
		isDragged = true;
		touchDownUpX = pos.x;
		touchDownUpY = pos.y;
	}

	void OnTouchUp(){
		if (isDragged) {
			// Start minus end is negative for a rightward move. Down at x 100 and up at 150 gives
			// -50, a right swipe. Horizontal tests run first, so a diagonal past 40 on both axes
			// counts as horizontal.
			if (touchDownPosX - touchDownUpX < -40) {
				ballController.isSwipeRight = true;
				descAudio.Play();
				isRunning = true;
			}
			else if (touchDownPosX - touchDownUpX > 40) {
				ballController.isSwipeLeft = true;
				descAudio.Play();
				isRunning = true;
			}
			else if(touchDownPosY - touchDownUpY < -40){
				ballController.isSwipeTop = true;
				descAudio.Play();
				isRunning = true;
			}
			else if(touchDownPosY - touchDownUpY > 40){
				ballController.isSwipeBottom = true;
				descAudio.Play();
				isRunning = true;
			}
		}
		isDragged = false;
	}


	// Update is called once per frame
	void Update ()
	{
	
	}
}
