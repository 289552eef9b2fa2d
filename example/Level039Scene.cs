using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Fishing. The rock hides the line, the reed the stick, the stone the worm. Pick things up with a
	/// tap, tap one in the inventory to hold it, and send what the scene wires (see the README).
	/// </summary>
	static void Level039 ()
	{
		room ();
		make ("Inventory", -4, -3.3f).with<Inventory> ();
		Level039Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level039Controller> ();
		controller.rock = make ("rock", -3, -1, null, -0.2f).sprite ().with<AudioSource> ().box (1, 1);
		entity ("line", -3, -1, true).GetComponent<SpriteRenderer> ().enabled = false;
		controller.reed = make ("reed", -1, 0.5f).sprite ();
		controller.stikeToInventory = entity ("stick", -1, 0.5f, false).with<AudioSource> ();
		controller.stikeToInventory.GetComponent<SpriteRenderer> ().enabled = false;
		entity ("reel", -4, 1, true);
		entity ("sickle", -2, 2, true);
		controller.huck = entity ("huck", 0, 2, false);
		controller.stone = make ("stone", 3.5f, -2.5f, null, -0.2f).sprite ().with<AudioSource> ().box (0.8f, 0.8f).with<Level039Stone> ();
		controller.stone.add<DragListener> ().isTouch = false;
		entity ("worm", 3.5f, -2.5f, true);
		controller.key = entity ("key", 2.5f, -1, false);
		controller.doorlock = make ("doorlock", 1, 2.5f).sprite ();

		controller.fishingRod = make ("fishingRod", 1.5f, 1.5f).sprite ().with<AudioSource> ().box (0.4f, 1.6f).with<DragListener> ().inactive ();
		controller.huckOnRod = make ("huckOnRod", 0, -0.8f, controller.fishingRod).sprite ().inactive ();
		controller.wormOnRod = make ("wormOnRoad", 0, -1, controller.fishingRod).sprite ().box (0.3f, 0.3f, false).inactive ();
		Level039FishingRod rod = controller.fishingRod.add<Level039FishingRod> ();
		rod.key = controller.key;
		rod.worms = controller.wormOnRod;
		Level039Fish fish = make ("fish", 0.5f, -2.2f).sprite ().with<Animator> ().box (0.5f, 0.3f).add<Level039Fish> ();
		fish.fishingRod = controller.fishingRod;
		fish.floatFish = make ("float", 0.5f, -1.5f).sprite ();
	}

	/// <summary>A thing to pick up with a tap (when clickToPickUp is set).</summary>
	static GameObject entity (string name, float x, float y, bool clickToPickUp)
	{
		GameObject go = make (name, x, y).sprite ().box (0.4f, 0.4f);
		go.add<Entity> ().clickToPickUp = clickToPickUp;
		return go;
	}
}
