/*
 * Moves one brick of a sliding-block puzzle along its own axis, which direction sets as h or v.
 * Touch down disables the other bricks through Level021Controller, and a drag of 2 units picks a
 * direction. Update then keeps the brick moving 0.286 local units per frame, even after release,
 * until it hits another brick or a wall collider; it is snapped beside that and all bricks are
 * re-enabled. The brick named button_boss touching collider_right starts the key sequence and
 * locks itself.
 */
using UnityEngine;

public class Level021Brick : MonoBehaviour
{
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
	private Vector3 startPos;
	public string direction;
	public int size;

	private Level021Controller controller;
	private float speed = 0.286f;
	// Use this for initialization
	void Start ()
	{
		controller = FindObjectOfType<Level021Controller>().GetComponent<Level021Controller>();
		isEnable = true;
	}

	void OnTouchDown (Vector2 pos)
	{
		if (!isEnable) {
			return;	
		}
		startPos = gameObject.transform.localPosition;
		touchDownPosX = pos.x;
		touchDownPosY = pos.y;	
		// Clearing isRunning lets the coming drag pick a direction again.
		isRunning = false;
		// Every other brick gets isEnable false, so it ignores touches, triggers and Update until
		// enableBrickScript runs.
		controller.disableBrickScript(gameObject.name);

	}
	
	void OnTouchDrag (Vector2 pos)
	{
		if (isRunning || !isEnable) {
			return;
		}
		isDragged = true;
		touchDownUpX = pos.x;
		touchDownUpY = pos.y;
		// Each test fires only on the brick's own axis. Down at x 100 and a drag at 103 gives -3,
		// which is at most -2, so an h brick goes right. Each test sets isRunning, so later drag
		// events in this touch are ignored.
		if (touchDownPosX - touchDownUpX <= -2 && direction == "h") {
			isSwipeRight = true;
			isSwipeLeft = false;
			isSwipeTop = false;
			isSwipeBottom = false;
			isRunning = true;
		}
		if (touchDownPosX - touchDownUpX >= 2 && direction == "h") {
			isSwipeLeft = true;
			isSwipeRight = false;
			isSwipeTop = false;
			isSwipeBottom = false;
			isRunning = true;
		}
		if(touchDownPosY - touchDownUpY <= -2 && direction == "v"){
			isSwipeTop = true;
			isSwipeLeft = false;
			isSwipeRight = false;
			isSwipeBottom = false;
			isRunning = true;
		}
		if(touchDownPosY - touchDownUpY >= 2 && direction == "v"){
			isSwipeBottom = true;
			isSwipeTop = false;
			isSwipeLeft = false;
			isSwipeRight = false;
			isRunning = true;
		}
	}
	
	void OnTouchUp ()
	{
		// Only the drag state is cleared; the direction flags stay set, so a released brick keeps
		// sliding until it hits something.
		if (isEnable) {
			isRunning = false;
			isDragged = false;
		}

	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (!isEnable) {
			return;
		}
		if(col.gameObject.name.Contains("button")){
			if (isSwipeLeft) {
				// Every object whose name contains button must carry Level021Brick and a
				// Collider2D. Both branches give the same placement, whatever the other brick's
				// direction.
				if (col.gameObject.GetComponent<Level021Brick>().direction == "v") {
					// Places this brick to the right of the other with a 0.25 gap between their
					// edges. For example, the other at x 1 with width 1 and this brick's width 2
					// give 1 + 0.5 + 0.25 + 1 = 2.75. Duration 0 makes the move immediate.
					TweenPosition.Begin(gameObject,0,new Vector3(col.gameObject.transform.localPosition.x+col.gameObject.GetComponent<Collider2D>().bounds.size.x/2+0.25f+gameObject.GetComponent<Collider2D>().bounds.size.x/2,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
				}else{
					TweenPosition.Begin(gameObject,0,new Vector3(col.gameObject.transform.localPosition.x+col.gameObject.GetComponent<Collider2D>().bounds.size.x/2+0.25f+gameObject.GetComponent<Collider2D>().bounds.size.x/2,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
				}
			}

			if (isSwipeRight) {
				if (col.gameObject.GetComponent<Level021Brick>().direction == "v") {
					TweenPosition.Begin(gameObject,0,new Vector3(col.gameObject.transform.localPosition.x-col.gameObject.GetComponent<Collider2D>().bounds.size.x/2-0.25f-gameObject.GetComponent<Collider2D>().bounds.size.x/2,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
				}else{
					TweenPosition.Begin(gameObject,0,new Vector3(col.gameObject.transform.localPosition.x-col.gameObject.GetComponent<Collider2D>().bounds.size.x/2-0.25f-gameObject.GetComponent<Collider2D>().bounds.size.x/2,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
				}
			}
			
			if(isSwipeTop){
				if (col.gameObject.GetComponent<Level021Brick>().direction == "v") {
					TweenPosition.Begin(gameObject,0,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y-col.gameObject.GetComponent<Collider2D>().bounds.size.y/2-0.25f-gameObject.GetComponent<Collider2D>().bounds.size.y/2,gameObject.transform.localPosition.z));
				}else{
					TweenPosition.Begin(gameObject,0,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y-col.gameObject.GetComponent<Collider2D>().bounds.size.y/2-0.25f-gameObject.GetComponent<Collider2D>().bounds.size.y/2,gameObject.transform.localPosition.z));
				}
			}
			
			if (isSwipeBottom) {
				if (col.gameObject.GetComponent<Level021Brick>().direction == "v") {
					TweenPosition.Begin(gameObject,0,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y+col.gameObject.GetComponent<Collider2D>().bounds.size.y/2+0.25f+gameObject.GetComponent<Collider2D>().bounds.size.y/2,gameObject.transform.localPosition.z));
				}else{
					TweenPosition.Begin(gameObject,0,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y+col.gameObject.GetComponent<Collider2D>().bounds.size.y/2+0.25f+gameObject.GetComponent<Collider2D>().bounds.size.y/2,gameObject.transform.localPosition.z));
				}
			}
			isSwipeBottom = false;
			isSwipeTop = false;
			isSwipeLeft = false;
			isSwipeRight = false;
			// isRunning true keeps the rest of this touch's drag from starting a new move.
			isRunning = true;
			controller.enableBrickScript();
		}

		// Only button_boss reaching collider_right takes this path. isEnable false freezes Update
		// and all input for this brick at once, and the flags are cleared 0.02 s later.
		if (col.gameObject.name.Contains("collider_right") && gameObject.name == "button_boss") {
			Invoke("stopBrick",0.02f);
			controller.keyToRight();	
			controller.magicAudio.GetComponent<AudioSource>().Play();
			isEnable = false;
		}else if(col.gameObject.name.Contains("collider")){
			isRunning = true;
			if (isSwipeLeft) {
				TweenPosition.Begin(gameObject,0,new Vector3(col.gameObject.transform.localPosition.x+col.gameObject.GetComponent<Collider2D>().bounds.size.x/2+0.25f+gameObject.GetComponent<Collider2D>().bounds.size.x/2,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
			}
			if (isSwipeRight) {
				TweenPosition.Begin(gameObject,0,new Vector3(col.gameObject.transform.localPosition.x-col.gameObject.GetComponent<Collider2D>().bounds.size.x/2-0.25f-gameObject.GetComponent<Collider2D>().bounds.size.x/2,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z));
			}
			if(isSwipeTop){
				TweenPosition.Begin(gameObject,0,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y-col.gameObject.GetComponent<Collider2D>().bounds.size.y/2-0.25f-gameObject.GetComponent<Collider2D>().bounds.size.y/2,gameObject.transform.localPosition.z));
			}
			if (isSwipeBottom) {
				TweenPosition.Begin(gameObject,0,new Vector3(gameObject.transform.localPosition.x,col.gameObject.transform.localPosition.y+col.gameObject.GetComponent<Collider2D>().bounds.size.y/2+0.25f+gameObject.GetComponent<Collider2D>().bounds.size.y/2,gameObject.transform.localPosition.z));
			}
			// Here the flags are cleared at once, with no delay.
			stopBrick ();
			controller.enableBrickScript();
		}
	}

	void stopBrick ()
	{
		isSwipeBottom = false;
		isSwipeTop = false;
		isSwipeLeft = false;
		isSwipeRight = false;
	}

	void OnTriggerExit2D (Collider2D other)
	{
		// Leaving another brick re-enables this one, even if the controller had disabled it.
		if (other.gameObject.name.Contains("button")) {
			isEnable = true;
			isRunning = false;	
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (!isEnable) {
			return;	
		}
		// Right beats left and top beats bottom if both are set, and the step is per frame, not
		// per second.
		if (isSwipeRight) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + speed,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}
		else if (isSwipeLeft) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x - speed,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}

		if (isSwipeTop) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y+speed,gameObject.transform.localPosition.z);
		}
		else if (isSwipeBottom) {
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y-speed,gameObject.transform.localPosition.z);
		}
	}
}
