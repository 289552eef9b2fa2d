/*
 * Catches the fish on the rod. When an object named wormOnRoad enters its trigger, the fish stops
 * animating, snaps below the worm, hides it, becomes a child of the rod and starts the float's
 * bobbing loop.
 */
using UnityEngine;

public class Level039Fish : MonoBehaviour {
	public GameObject fishingRod;
	public GameObject floatFish;
	private Vector3 floatStartPos;
	// Use this for initialization
	void Start () {
		floatStartPos = floatFish.transform.localPosition;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "wormOnRoad"){
			// Only a fish whose world x scale is positive bites.
			if(gameObject.transform.lossyScale.x > 0){
				gameObject.GetComponent<Animator>().enabled = false;
				gameObject.transform.position = new Vector3(col.gameObject.transform.position.x + 0.2f, col.gameObject.transform.position.y - 0.5f, gameObject.transform.position.z);
				gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0, -70));
				col.gameObject.SetActive(false);
				gameObject.transform.parent = fishingRod.transform;
				animFloat();
			}
		}
	}

	void animFloat()
	{
		TweenPosition.Begin(floatFish, 0.2f,new Vector3(floatFish.transform.localPosition.x, floatFish.transform.localPosition.y - 0.1f, floatFish.transform.localPosition.z));
		// animFloat and floatToStartPos invoke each other in a 1.6 second cycle that ends only
		// through CancelInvoke.
		Invoke("floatToStartPos", 0.3f);
	}

	void floatToStartPos()
	{
		TweenPosition.Begin(floatFish, 0.2f,floatStartPos);
		Invoke("animFloat", 1.3f);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
