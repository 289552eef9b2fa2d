/*
 * Plays a scripted sequence of basket, meat, dog and telega, chained by Invoke delays, that ends
 * with the key dropping into view.
 */
using UnityEngine;

public class Level020Controller : MonoBehaviour
{
	public GameObject sword;
	public GameObject rope;
	public GameObject basketTop;
	public GameObject basketBottom;
	public GameObject meat;
	public GameObject dog;
	public GameObject woman;
	public GameObject telega;
	public GameObject key;
	public GameObject doorlock;
	// Use this for initialization
	void Start ()
	{
	}

	public void basketToBottom ()
	{
		// The rope must first be hidden through hideRope. Until then this call does nothing.
		if (rope.activeSelf) {
			return;
		}
		gameObject.GetComponent<ShakeListener>().clearAfterExecuting = true;
		basketTop.SetActive(false);
		basketBottom.SetActive(true);
		meat.SetActive(true);
		woman.GetComponent<AudioSource>().Stop();
		// dogToMeat runs at 1 s, rotateDog 0.6 s later, hideDog 0.4 s after that and hideTelega
		// 1.5 s later, 3.5 s in total.
		Invoke("dogToMeat",1f);
	}

	void dogToMeat ()
	{
		dog.GetComponent<AudioSource>().Stop();
		// The Animator is turned off before the position tween starts.
		dog.GetComponent<Animator>().enabled = false;
		TweenPosition.Begin(dog,0.5f,new Vector3(2.5f,dog.transform.position.y,dog.transform.position.z));
		Invoke("rotateDog",0.6f);
	}

	void rotateDog ()
	{
		dog.transform.FindChild("meat").gameObject.SetActive(true);
		meat.SetActive(false);
		Invoke("hideDog",0.4f);
	}

	void hideDog ()
	{
		TweenPosition.Begin(dog,1f,new Vector3(-4.5f,dog.transform.position.y,dog.transform.position.z));
		Invoke("hideTelega",1.5f);
	}

	public void hideRope ()
	{
		rope.SetActive(false);
	}

	public void onSwordClick ()
	{
		// A duration of 0 sets the -92 degree rotation at once.
		TweenRotation.Begin(sword,0,Quaternion.Euler(new Vector3(0,0,-92)));
	}

	public void hideTelega ()
	{
		// telega's target takes x -4.5 and the dog's y and z.
		TweenPosition.Begin(telega,1f,new Vector3(-4.5f,dog.transform.position.y,dog.transform.position.z));
		key.SetActive(true);
		// The key drops to y -1.4, 0.2 units right of where it started, and turns upright.
		TweenPosition.Begin(key,1f,new Vector3(key.transform.position.x+0.2f,-1.4f,key.transform.position.z));
		TweenRotation.Begin(key,1f,Quaternion.Euler(Vector3.zero));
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
