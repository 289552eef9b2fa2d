/*
 * Builds the basket level: the camera and exit, and a controller on "Items" wired to the sword,
 * rope, both halves of the basket, meat, dog, woman, cart, key and lock. The bottom basket, the
 * meat and the key start inactive.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The basket. `send Items onSwordClick`, `send Items hideRope`, `shake`, then `send Items openDoor` (the key on the lock).</summary>
	static void Level020 ()
	{
		room ();
		GameObject items = make ("Items", 0, 0).with<AudioSource> ();
		// A shake sends basketToBottom to Items.
		items.add<ShakeListener> ().message = "basketToBottom";
		Level020Controller controller = items.add<Level020Controller> ();
		controller.sword = make ("sword", -3, 1).sprite ();
		controller.rope = make ("rope", 2.5f, 2.5f).sprite ();
		controller.basketTop = make ("basketTop", 2.5f, 1.5f).sprite ();
		controller.basketBottom = make ("basketBottom", 2.5f, -2).sprite ().inactive ();
		controller.meat = make ("meat", 2.5f, -2.2f).sprite ().inactive ();
		controller.dog = make ("dog", -2, -2).sprite ().with<AudioSource> ().with<Animator> ();
		// This second "meat" hangs from the dog. Because the first one was made earlier, Find and
		// send return that first one, while show lists both.
		make ("meat", 0.4f, 0, controller.dog).sprite ().inactive ();
		controller.woman = make ("woman", 3.5f, 2).sprite ().with<AudioSource> ();
		controller.telega = make ("telega", 0, -2.5f).sprite ();
		controller.key = make ("key", 0, -2.3f).sprite ().inactive ();
		controller.key.transform.localRotation = Quaternion.Euler (0, 0, 40);
		controller.doorlock = make ("doorlock", 1, 2.5f).sprite ();
	}
}
