/*
 * Makes the rod draggable. Its first dip below y 0 plays a sound and enables the worm collider a
 * second later. Release disables that collider, returns the rod to its start, and makes the key
 * pickable if a fish hangs on it.
 */
using UnityEngine;
/// <summary>
/// удочка
/// </summary>
public class Level039FishingRod : MonoBehaviour {
	public GameObject key;
	public GameObject worms;
	private Vector3 startPos;
	private bool isFishingRodInWater;
	// Use this for initialization
	void Start () {
		startPos = gameObject.transform.position;
	}
	void OnTouchDown(Vector2 pos)
	{
		// A zero-length tween to the current spot halts a return tween that is still running.
		TweenPosition.Begin(gameObject, 0.0f, gameObject.transform.position);
	}

	void OnTouchDrag(Vector2 pos)
	{
		// The flag limits the sound and the delayed collider enable to once per dip; OnTouchUp
		// resets it.
		if(gameObject.transform.position.y < 0 && !isFishingRodInWater){
			isFishingRodInWater = true;
			Invoke("enableWormCollider", 1.0f);
			if(!gameObject.GetComponent<AudioSource>().isPlaying){
				gameObject.GetComponent<AudioSource>().Play();
			}
		}

		if(gameObject.transform.position.y > 0){
			if(gameObject.transform.FindChild("fish") != null){
				gameObject.transform.FindChild("fish").gameObject.GetComponent<Level039Fish>().CancelInvoke();
			}
		}
	}

	void enableWormCollider()
	{
		worms.GetComponent<BoxCollider2D>().enabled = true;
	}

	void OnTouchUp()
	{
		// Drops a pending collider enable if the rod is released within that second.
		CancelInvoke();
		worms.GetComponent<BoxCollider2D>().enabled = false;
		TweenPosition.Begin(gameObject, 0.5f, startPos);
		isFishingRodInWater = false;
		if(gameObject.transform.FindChild("fish") != null){
			key.GetComponent<Entity>().clickToPickUpTurnOn();
			gameObject.transform.FindChild("fish").gameObject.GetComponent<Level039Fish>().CancelInvoke();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
