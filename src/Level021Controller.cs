/*
 * Holds the bricks and scripted objects of the sliding-block level. It lets one brick at a time
 * move and, once button_boss reaches collider_right, runs the timed key drop; hideDesk and
 * openDoor are public steps.
 */
using UnityEngine;

public class Level021Controller : MonoBehaviour
{
	public GameObject[] arrBricks;
	public GameObject key;
	public GameObject desk;
	public GameObject doorlock;
	public GameObject magicAudio;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void disableBrickScript (string name)
	{
		for (int i = 0; i < arrBricks.Length; i++) {
			// Bricks are matched by name, with the caller passing its own name.
			if (arrBricks[i].name != name) {
				arrBricks[i].GetComponent<Level021Brick>().isEnable = false;
			}	
		}
	}

	public void enableBrickScript ()
	{
		for (int i = 0; i < arrBricks.Length; i++) {
			arrBricks[i].GetComponent<Level021Brick>().isEnable = true;	
		}
	}

	public void keyToRight ()
	{
		// keyToBottom reads the key's x again 0.3 s later, after this 0.2 s tween has had time to
		// end. Its target is then 0.4 left of where this one ended: a start x of 1.0 goes to 1.3,
		// then to 0.9.
		TweenPosition.Begin(key,0.2f,new Vector3(key.transform.position.x+0.3f,key.transform.position.y,key.transform.position.z));
		Invoke ("keyToBottom",0.3f);
	}

	public void keyToBottom ()
	{
		TweenPosition.Begin(key,1f,new Vector3(key.transform.position.x-0.4f,-1.4f,key.transform.position.z));
		TweenRotation.Begin(key,1f,Quaternion.Euler(new Vector3(0,0,0)));
		TweenScale.Begin(key,1f,new Vector3(0.7f,0.7f,0.7f));
		key.GetComponent<Entity>().clickToPickUpTurnOn();
		// The click sound plays 1 s later, when the 1 s tweens end.
		Invoke("playClickAudio",1f);
	}

	void playClickAudio ()
	{
		key.GetComponent<AudioSource>().Play();
	}

	public void hideDesk ()
	{
		TweenPosition.Begin(desk,1f,new Vector3(-4.1f,desk.transform.position.y,desk.transform.position.z));
	}

	public void openDoor(){
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		doorlock.SetActive(false);
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
