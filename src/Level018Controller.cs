/*
 * Coordinates the balls in arrPoints. Only the touched ball stays enabled while it is handled, and
 * the door opens once every ball has been deactivated.
 */
using UnityEngine;

public class Level018Controller : MonoBehaviour
{
	public GameObject[] arrPoints;
	public GameObject desk;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void checkFinish ()
	{
		int val = 0;
		for (int i = 0; i < arrPoints.Length; i++) {
			if (arrPoints[i].activeSelf) {
				val++;
			}	
		}

		// Zero active points means every ball has reached its cell. The desk slides to x -4.7 over
		// 1 s, and openDoor follows 1.5 s later.
		if (val ==0) {
			TweenPosition.Begin(desk,1,new Vector3(-4.7f,desk.transform.position.y,desk.transform.position.z));
			Invoke("openDoor",1.5f);
		}
	}

	public void disableBallCollider (string name)
	{
		for (int i = 0; i < arrPoints.Length; i++) {
			// Balls are matched by name, so balls sharing a name would stay enabled together.
			if (arrPoints[i].name != name) {
				arrPoints[i].GetComponent<Level018Ball>().isEnable = false;
			}	
		}
	}

	public void enableBallCollider ()
	{
		for (int i = 0; i < arrPoints.Length; i++) {
			arrPoints[i].GetComponent<Level018Ball>().isEnable = true;	
		}
	}

	public void openDoor ()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
