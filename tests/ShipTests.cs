/*
 * Plays Level012's ship and Level013's wheel. Level012 tests drop the two cannonballs and the
 * lifebuoy, then wait on the barrel's drift and the controller's flags before sending openTrum, so
 * hatch triggers are checked at known barrel positions. Level013 tests wait for a pirate to show,
 * then swipe the wheel towards or away from him, and count drags, shakes and sounds. ship and
 * bochka are looked up afresh each use.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The ship and the wheel.</summary>
public class ShipTests
{
	static Level012Controller ship { get { return Play.Get<Level012Controller> ("Items"); } }
	static Level012Bochka bochka { get { return Play.Get<Level012Bochka> ("bochka"); } }

	/// <summary>
	/// Drops both cannonballs and the lifebuoy at fixed world points. The next test shows a ball
	/// dropped elsewhere flies back.
	/// </summary>
	static void placeAll (Host host)
	{
		host.Drag ("core", new Vector3 (3.5f, 2, 0));
		host.Run ("up");
		host.Drag ("core2", new Vector3 (4.3f, 2, 0));
		host.Run ("up");
		host.Drag ("lifebuoy", new Vector3 (-4, 1.5f, 0));
		host.Run ("up");
	}

	[Fact]
	public void TheBarrelInTheClosedHoldOpensTheExit ()
	{
		// The six-second wait comes before anything is placed.
		Host host = Play.Level ("Level012", "wait 6");
		placeAll (host);
		Assert.True (Play.Get<BoxCollider2D> ("luk").enabled);
		// The hatch is opened only once the barrel has drifted more than 1.5 from x 0.
		host.WaitFor (() => Math.Abs (Play.Obj ("bochka").transform.position.x) > 1.5f);
		host.Run ("send Items openTrum");
		Assert.Equal (new[] { "openLuk" }, Play.Get<Animator> ("luk").triggers);
		host.WaitFor (() => ship.isBochkaToLuk);
		Assert.True (Play.Obj ("trum_part").activeSelf);
		host.Run ("wait 2");
		// After two seconds the barrel rests at local (0, -2.5) in the hold, no longer over it.
		Assert.Equal (new Vector3 (0, -2.5f, 0), Play.Obj ("bochka").transform.localPosition);
		Assert.False (bochka.isCollisedWithTrum);
		// A second openTrum closes the hatch and disables the hold's collider. The exit opens a
		// second later.
		host.Run ("send Items openTrum", "wait 1.5");
		Assert.Equal (new[] { "openLuk", "closeLuk" }, Play.Get<Animator> ("luk").triggers);
		Assert.False (Play.Get<BoxCollider2D> ("trum").enabled);
		Assert.False (Play.ExitOpen);
		host.Run ("wait 1");
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void ABallDroppedAwayFromItsSlotFliesBack ()
	{
		Host host = Play.Level ("Level012");
		host.Drag ("core", new Vector3 (0, 0, 0));
		host.Run ("up");
		// Kinematic while flying back; 0.7 s later the ball is at (-4, -3), dynamic again, and the
		// hatch collider is still off.
		Assert.True (Play.Get<Rigidbody2D> ("core").isKinematic);
		host.Run ("wait 0.7");
		Assert.Equal (new Vector3 (-4, -3, 0), Play.Obj ("core").transform.position);
		Assert.False (Play.Get<Rigidbody2D> ("core").isKinematic);
		Assert.True (Play.Obj ("coreCol1").activeSelf);
		Assert.False (Play.Get<BoxCollider2D> ("luk").enabled);
	}

	[Fact]
	public void TheHatchIgnoresTapsWhileTheBarrelIsOverTheHold ()
	{
		Host host = Play.Level ("Level012");
		placeAll (host);
		// openTrum sent while the barrel is over the hold sets no trigger. The barrel then drifts
		// off without being counted as reaching the hatch.
		host.WaitFor (() => bochka.isCollisedWithTrum);
		host.Run ("send Items openTrum");
		Assert.Empty (Play.Get<Animator> ("luk").triggers);
		Assert.False (ship.isLukOpen);
		host.WaitFor (() => !bochka.isCollisedWithTrum);
		Assert.False (ship.isBochkaToLuk);
	}

	/// <summary>Waits for the next pirate; the side he shows on.</summary>
	static string nextPirate (Host host)
	{
		host.WaitFor (() => Play.Obj ("pirate_left").activeSelf || Play.Obj ("pirate_right").activeSelf);
		return Play.Obj ("pirate_left").activeSelf ? "left" : "right";
	}

	static void swipe (Host host, string side)
	{
		// Starts at world (0, -2) and drags 52 px towards the pirate's side.
		host.Run ("down 512 184", side == "left" ? "drag 460 184" : "drag 564 184", "up");
	}

	[Fact]
	public void SevenPiratesClearedOpenTheExit ()
	{
		Host host = Play.Level ("Level013");
		Level013Wheel wheel = Play.Get<Level013Wheel> ("wheel");
		// Each pirate must be seen before the swipe, and each swipe adds one to dragCount.
		for (int i = 1; i <= 7; i++) {
			swipe (host, nextPirate (host));
			Assert.Equal (i, wheel.dragCount);
			Assert.True (Play.Obj ("pirate").activeSelf);
		}
		host.Run ("wait 2.5");
		Assert.True (Play.ExitOpen);
		Assert.False (Play.Obj ("wheel").activeSelf);
		Assert.False (Play.Obj ("attack").activeSelf);
	}

	[Fact]
	public void AShortDragOrATapAfterItBringsNoSwipeAndNoExtraPirate ()
	{
		Host host = Play.Level ("Level013");
		string side = nextPirate (host);
		// A 12 px drag is too short, and the tap on the pirate's side after it is not a swipe
		// either.
		host.Run ("down 512 184", "drag 500 184", "up", side == "left" ? "down 560 184" : "down 440 184", "up");
		Assert.Equal (0, Play.Get<Level013Wheel> ("wheel").dragCount);
		host.Run ("wait 2");
		swipe (host, side);
		// After the valid swipe, 5.5 s pass without another pirate showing.
		host.Run ("wait 5.5");
		Assert.False (Play.Obj ("pirate_left").activeSelf || Play.Obj ("pirate_right").activeSelf);
	}

	[Fact]
	public void AWrongOrShortSwipeCountsNothingAndThePirateAttacks ()
	{
		Host host = Play.Level ("Level013");
		string side = nextPirate (host);
		// A 28 px drag the wrong way, then a full swipe the wrong way: neither counts, and the
		// wheel's collider is turned off.
		host.Run ("down 512 184", side == "left" ? "drag 540 184" : "drag 484 184", "up");
		swipe (host, side == "left" ? "right" : "left");
		Level013Wheel wheel = Play.Get<Level013Wheel> ("wheel");
		Assert.Equal (0, wheel.dragCount);
		Assert.False (Play.Get<BoxCollider2D> ("wheel").enabled);
		host.WaitFor (() => Play.Obj ("attack").activeSelf);
		int shakes = 0;
		bool tilted = false;
		// Steps about 60 frames of 1/60 s and counts each entry into the 2 to 10 degree tilt band.
		// Five entries means five shakes.
		for (int i = 0; i < 60; i++) {
			host.Run ("wait 0.0167");
			float z = Play.Obj ("Items").transform.rotation.eulerAngles.z;
			if (!tilted && z > 2 && z < 10) shakes++;
			tilted = z > 2 && z < 10;
		}
		Assert.Equal (5, shakes);
		Assert.Equal (1, Play.Plays ("wheel"));
		host.Run ("wait 2");
		// The destroyed wheel compares equal to null through Unity's overloaded ==.
		Assert.True (wheel == null);
		Assert.False (Play.Obj ("attack").activeSelf);
	}
}
