using UnityEngine;

/// <summary>
/// A thing the player can carry: a tap picks it up into the Inventory when clickToPickUp is set, and a
/// tap on it there makes it the item the player is about to use.
/// </summary>
public class Entity : MonoBehaviour {

	public bool clickToPickUp;
	Inventory inventory;

	public void clickToPickUpTurnOn () {
		clickToPickUp = true;
	}

	public void PickUp () {
		inventory = GameObject.Find ("Inventory").GetComponent<Inventory> ();
		inventory.add (this);
	}

	/// <summary>Out of the inventory for good: it was used.</summary>
	public void remove () {
		DestroyObject (gameObject);
	}

	void OnTouchUp () {
		if (inventory != null) {
			inventory.activeEntity = this;
		} else if (clickToPickUp) {
			PickUp ();
		}
	}
}
