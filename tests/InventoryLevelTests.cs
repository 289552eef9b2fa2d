/*
 * Plays Level039's fishing puzzle and Level053's vases. Item use is done by tapping an object,
 * then sending the controller message that the use would raise, so each test checks how the
 * inventory and scene respond to an action in the right or wrong order. inventory reads
 * Inventory.getEntity afresh on each call. buildTheRod is the shared setup for both fishing tests.
 */
using UnityEngine;
using Xunit;

/// <summary>Fishing and the vases, with the things carried in the inventory.</summary>
public class InventoryLevelTests
{
	static void tap (Host host, string name) { host.Tap (Play.Obj (name).transform.position); }

	static Entity[] inventory { get { return Play.Get<Inventory> ("Inventory").getEntity; } }

	/// <summary>Moves the rock, picks up the parts and the sickle, cuts the reed: the rod is built.</summary>
	static Host buildTheRod ()
	{
		// enableSpriteRenderer shows the line before it is tapped.
		Host host = Play.Level ("Level039", "send Items moveRock", "wait 0.6", "send Items enableSpriteRenderer line");
		tap (host, "line");
		host.Run ("send Items putToInventory line");
		tap (host, "reel");
		host.Run ("send Items putToInventory reel");
		tap (host, "sickle");
		tap (host, "sickle");
		host.Run ("send Items sickleToReed", "wait 0.6");
		// Four entities are held just after the cut. The following 1.1 s wait lets the rod
		// assemble, and the fishing test then finds the inventory empty.
		Assert.Equal (4, inventory.Length);
		Assert.False (Play.Obj ("reed").activeSelf);
		host.Run ("wait 1.1");
		return host;
	}

	[Fact]
	public void TheLandedFishGivesTheKeyThatOpensTheExit ()
	{
		Host host = buildTheRod ();
		Assert.Empty (inventory);
		Assert.True (Play.Obj ("fishingRod").activeSelf);
		// Drag leaves the finger down, so the separate "up" is the drop.
		host.Drag ("stone", new Vector3 (2, -2.5f, 0));
		host.Run ("up");
		Assert.Equal (1, Play.Plays ("stone"));
		tap (host, "worm");
		tap (host, "huck");
		tap (host, "huck");
		host.Run ("send Items huckToFishingRod");
		tap (host, "worm");
		host.Run ("send Items wormToHuck", "wait 0.1");
		Assert.True (Play.Obj ("wormOnRoad").activeSelf);
		// Play.Obj returns null once the worm is destroyed.
		Assert.Null (Play.Obj ("worm"));
		// Holding the rod over the water for 1.1 s hooks the fish. The finger only lifts at the
		// next "up".
		host.Drag ("fishingRod", new Vector3 (0.5f, -1.2f, 0));
		host.Run ("wait 1.1");
		Assert.Equal (Play.Obj ("fishingRod").transform, Play.Obj ("fish").transform.parent);
		Assert.False (Play.Obj ("wormOnRoad").activeSelf);
		host.Run ("up", "wait 0.6");
		Assert.True (Play.Get<Entity> ("key").clickToPickUp);
		tap (host, "key");
		host.Run ("send Items clickToKey");
		// Compare z 0 in the next test, where the key was tapped before the fish.
		Assert.Equal (-0.1f, Play.Obj ("doorlock").transform.position.z);
		host.Run ("send Items openDoor", "wait 1");
		Assert.True (Play.ExitOpen);
		Assert.False (Play.Obj ("fishingRod").activeSelf);
	}

	[Fact]
	public void TheWormNeedsTheHookAndTheKeyTheFish ()
	{
		Host host = buildTheRod ();
		// Tapped before the fish is landed, the key is not picked up and the doorlock stays at z
		// 0.
		tap (host, "key");
		host.Run ("send Items clickToKey");
		Assert.Null (Play.Obj ("key").transform.parent);
		Assert.Equal (0f, Play.Obj ("doorlock").transform.position.z);
		host.Drag ("stone", new Vector3 (2, -2.5f, 0));
		host.Run ("up");
		tap (host, "worm");
		tap (host, "worm");
		host.Run ("send Items wormToHuck", "wait 0.1");
		// Without the hook on the rod, the worm is not baited and one entity stays held.
		Assert.Single (inventory);
		Assert.False (Play.Obj ("wormOnRoad").activeSelf);
	}

	/// <summary>
	/// World position of vazaN.
	/// </summary>
	static Vector3 vaza (int n) { return Play.Obj ("vaza" + n).transform.position; }

	[Fact]
	public void WaterFireVinesAndTheSkullOpenTheExit ()
	{
		Host host = Play.Level ("Level053");
		// The skull passes through (-2, 1.5) on its way to vase 2.
		host.Drag ("skull", new Vector3 (-2, 1.5f, 0), vaza (2));
		host.Run ("up", "wait 0.6");
		Assert.True (Play.Obj ("light2").activeSelf);
		Assert.Equal (-1f, Play.Obj ("waterIcon").transform.position.x);
		// The torch is dropped half a unit below vase 4.
		host.Drag ("fakel", vaza (4) - new Vector3 (0, 0.5f, 0));
		host.Run ("up", "wait 0.6");
		Assert.True (Play.Obj ("light4").activeSelf);
		Assert.Equal (3f, Play.Obj ("fire").transform.position.x);
		tap (host, "vines");
		tap (host, "vines");
		host.Run ("send Items lianToVaza vaza3", "wait 0.1");
		Assert.True (Play.Obj ("light3").activeSelf);
		Assert.Empty (inventory);
		// No "up" follows: the light and the skull's hiding happen while the finger is still down.
		host.Drag ("skull", vaza (1));
		Assert.True (Play.Obj ("light1").activeSelf);
		Assert.False (Play.Obj ("skull").activeSelf);
		host.Run ("wait 2.1");
		// After 2.1 s the outer vases have slid to x -4.5 and 4.5, with the fire following vase 4.
		Assert.Equal (-4.5f, vaza (1).x, 3);
		Assert.Equal (4.5f, vaza (4).x, 3);
		Assert.Equal (4.5f, Play.Obj ("fire").transform.position.x, 3);
		host.Run ("wait 1");
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void VinesAreRefusedOnAVaseWithWaterAndTheSkullWaitsForTheRest ()
	{
		Host host = Play.Level ("Level053");
		// On vase 3 the skull moves the water icon to x 1 and lights nothing.
		host.Drag ("skull", new Vector3 (-2, 1.5f, 0), vaza (3));
		host.Run ("up", "wait 0.6");
		Assert.Equal (1f, Play.Obj ("waterIcon").transform.position.x);
		Assert.False (Play.Obj ("light2").activeSelf);
		tap (host, "vines");
		tap (host, "vines");
		// Vines are offered to vase 3, then vase 2. Both are refused, lian stays hidden and one
		// item stays held.
		host.Run ("send Items lianToVaza vaza3", "send Items lianToVaza vaza2", "wait 0.1");
		Assert.False (Play.Obj ("lian").activeSelf);
		Assert.Single (inventory);
		host.Drag ("skull", vaza (1));
		// With the other vases unlit, the skull is refused by vase 1 and the exit stays shut.
		host.Run ("up", "wait 3");
		Assert.True (Play.Obj ("skull").activeSelf);
		Assert.False (Play.Obj ("light1").activeSelf);
		Assert.False (Play.ExitOpen);
	}
}
