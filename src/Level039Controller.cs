/*
 * Runs the level's puzzle. The rock, reed and hook are clicked or used, and collected parts are
 * counted; once three are held, the rod appears, the stone becomes draggable, the hook becomes
 * pickable and the inventory is emptied. Each added part schedules a count check one second later.
 * Each check, and the stick pickup, first cancels every pending invoke, so a burst of additions
 * leads to one check.
 */
using UnityEngine;
using System.Collections;

public class Level039Controller : MonoBehaviour {
	public GameObject rock;
	public GameObject reed;
	public GameObject fishingRod;
	public GameObject huck;
	public GameObject huckOnRod;
	public GameObject stone;
	public GameObject wormOnRod;
	public GameObject doorlock;
	public GameObject stikeToInventory;
	public GameObject key;

	/// <summary>
	/// Holds the parts collected for the rod. Any three additions complete it, duplicates included.
	/// </summary>
	private ArrayList fishingRodCompenents = new ArrayList();
	
	// Use this for initialization
	void Start () {
	
	}

	public void clickToKey()
	{
		if(key.GetComponent<Entity>().clickToPickUp){
			doorlock.transform.position = new Vector3(doorlock.transform.position.x, doorlock.transform.position.y, -0.1f);
		}
	}
	
	public void moveRock()
	{
		// Slides the rock 0.3 right and 0.3 down while turning it to 50 degrees over half a
		// second, then disables its collider so it can't be moved again.
		TweenPosition.Begin(rock, 0.5f, new Vector3(rock.transform.position.x + 0.3f, rock.transform.position.y - 0.3f, rock.transform.position.z));
		TweenRotation.Begin(rock, 0.5f, Quaternion.Euler(new Vector3(0, 0, 50)));
		rock.GetComponent<AudioSource>().Play();
		rock.GetComponent<BoxCollider2D>().enabled = false;
	}

	public void enableSpriteRenderer(GameObject go)
	{
		go.GetComponent<SpriteRenderer>().enabled = true;
	}

	public void sickleToReed()
	{
		Invoke("stickToInventory", 0.5f);
		stikeToInventory.GetComponent<AudioSource>().Play();
		reed.SetActive(false);
	}

	public void putToInventory(GameObject go)
	{
		fishingRodCompenents.Add(go);
		Invoke("checkFishingRodComponents", 1.0f);
	}

	void stickToInventory()
	{
		stikeToInventory.GetComponent<SpriteRenderer>().enabled = true;
		// Cancels any count check still pending from putToInventory, then schedules a fresh one
		// for a second after this addition.
		CancelInvoke();
		stikeToInventory.GetComponent<Entity>().clickToPickUpTurnOn();
		stikeToInventory.GetComponent<Entity>().PickUp();
		fishingRodCompenents.Add(stikeToInventory);
		Invoke("checkFishingRodComponents", 1.0f);
	}

	public void huckToFishingRod()
	{
		huckOnRod.SetActive(true);
	}

	public void wormToHuck()
	{
		if(huckOnRod.activeSelf){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			wormOnRod.SetActive(true);
		}
	}

	void checkFishingRodComponents()
	{
		CancelInvoke();
		if(fishingRodCompenents.Count == 3)
		{
			fishingRod.SetActive(true);
			stone.GetComponent<DragListener>().isTouch = true;
			stone.GetComponent<Level039Stone>().isEnabled = true;
			huck.GetComponent<Entity>().clickToPickUpTurnOn();
			// Removes every inventory entity whose object still exists, which clears the used
			// parts.
			for (var i = 0; i < GameObject.Find("Inventory").GetComponent<Inventory>().getEntity.Length; i++) 
			{
				if(GameObject.Find("Inventory").GetComponent<Inventory>().getEntity[i].gameObject != null){
				GameObject.Find("Inventory").GetComponent<Inventory>().getEntity[i].remove();
				}
			}
		}
	}


	public void openDoor()
	{
		doorlock.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		fishingRod.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
