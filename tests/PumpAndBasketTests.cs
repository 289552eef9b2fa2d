/*
 * Plays Level014's pump and Level020's basket. The pump tests mount the handle by dragging it,
 * then work it with strokes, each checked through the handle's angle, the water's height and the
 * water column. The basket tests trigger the drop with sword and rope messages plus a shake, then
 * follow the dog, cart and key through timed waits.
 */
using UnityEngine;
using Xunit;

/// <summary>The pump and the basket.</summary>
public class PumpAndBasketTests
{
	/// <summary>
	/// Presses at world (1.52, 1.24), the mounted handle, and drags 26 px right. The fields are
	/// split on '|' into commands.
	/// </summary>
	const string stroke = "down 664 508|drag 690 508|up|wait 0.5";

	static void pump (Host host) { host.Run (stroke.Split ('|')); }

	[Fact]
	public void PumpingTheWaterOutOpensTheExit ()
	{
		// Moves the handle from world (-3, -2) to the pump; it settles at (1.52, 1.24, 0.1).
		Host host = Play.Level ("Level014", "down 212 184", "drag 664 484", "up", "wait 0.3");
		Play.Near (new Vector3 (1.52f, 1.24f, 0.1f), Play.Obj ("handle").transform.position);
		Assert.Equal (Vector3.one, Play.Obj ("handle").transform.localScale);
		// No "up" yet: the 20 degree tilt is read while the handle is still held.
		host.Run ("down 664 508", "drag 690 508");
		host.Run ("wait 0.2");
		Assert.Equal (20f, Play.Obj ("handle").transform.rotation.eulerAngles.z, 2);
		host.Run ("up", "wait 0.3");
		Play.Near (new Vector3 (1.52f, 1.24f, 0.1f), Play.Obj ("handle").transform.position);
		Assert.True (Play.Obj ("water_stolb").activeSelf);
		host.Run ("wait 1");
		Assert.False (Play.Obj ("water_stolb").activeSelf);
		Assert.Equal (-1.6f, Play.Obj ("water").transform.position.y);

		host.Run ("send Items showHose");
		Assert.True (Play.Obj ("hose_part").activeSelf);
		// Three strokes take the water from -1.6 to -2.5 with the handle still usable. The fourth
		// takes it to -3.8 and disables the handle.
		for (int i = 0; i < 3; i++) pump (host);
		Assert.Equal (-2.5f, Play.Obj ("water").transform.position.y, 3);
		Assert.True (Play.Get<BoxCollider2D> ("handle").enabled);
		pump (host);
		host.Run ("wait 0.5");
		Assert.Equal (-3.8f, Play.Obj ("water").transform.position.y, 3);
		Assert.False (Play.Get<BoxCollider2D> ("handle").enabled);
		Assert.False (Play.Obj ("water_stolb").activeSelf);
		host.Run ("wait 2");
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void TheHandleLetGoAwayGoesBackAndAShortStrokeDoesNothing ()
	{
		// Dropped at world (-1.12, -0.84), away from the pump, the handle returns to (-3, -2,
		// -0.5) at 0.8 scale.
		Host host = Play.Level ("Level014", "down 212 184", "drag 400 300", "up", "wait 0.5");
		Play.Near (new Vector3 (-3, -2, -0.5f), Play.Obj ("handle").transform.position);
		Play.Near (new Vector3 (0.8f, 0.8f, 1), Play.Obj ("handle").transform.localScale);
		host.Run ("down 212 184", "drag 664 484", "up", "wait 0.3", "send Items showHose");
		// A 19 px drag, against the stroke's 26, leaves the handle unturned, the water at -1.6 and
		// the water sound unplayed.
		host.Run ("down 664 508", "drag 683 508", "up", "wait 0.5");
		Assert.Equal (0f, Play.Obj ("handle").transform.rotation.eulerAngles.z);
		Assert.Equal (-1.6f, Play.Obj ("water").transform.position.y);
		Assert.Equal (0, Play.Plays ("water"));
	}

	[Fact]
	public void TheDroppedBasketSendsTheDogAndTheKeyOpensTheExit ()
	{
		Host host = Play.Level ("Level020", "send Items onSwordClick", "send Items hideRope", "shake");
		// The sword turns to 268 degrees after onSwordClick.
		Assert.Equal (268f, Play.Obj ("sword").transform.rotation.eulerAngles.z, 2);
		Assert.True (Play.Obj ("basketBottom").activeSelf);
		Assert.False (Play.Obj ("basketTop").activeSelf);
		// At 1.7 s the dog stands at x 2.5, stopped and holding the meat. By 5.2 s the dog and the
		// cart are at x -4.5.
		host.Run ("wait 1.7");
		Assert.Equal (2.5f, Play.Obj ("dog").transform.position.x, 3);
		Assert.False (Play.Get<Animator> ("dog").enabled);
		Assert.True (Play.Obj ("dog").transform.FindChild ("meat").gameObject.activeSelf);
		host.Run ("wait 3.5");
		Assert.Equal (-4.5f, Play.Obj ("dog").transform.position.x, 3);
		Assert.Equal (-4.5f, Play.Obj ("telega").transform.position.x, 3);
		Play.Near (new Vector3 (0.2f, -1.4f, 0), Play.Obj ("key").transform.position);
		host.Run ("send Items openDoor", "wait 1");
		Assert.False (Play.Obj ("doorlock").activeSelf);
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void AShakeWhileTheRopeHoldsDoesNothingALaterOneWorksOnce ()
	{
		// With the rope still up, the shake leaves the basket top in place and the listener
		// enabled for a later shake.
		Host host = Play.Level ("Level020", "shake", "wait 1");
		Assert.True (Play.Obj ("basketTop").activeSelf);
		Assert.True (Play.Get<ShakeListener> ("Items").enabled);
		host.Run ("send Items hideRope", "shake", "wait 5");
		Assert.True (Play.Obj ("key").activeSelf);
		Assert.False (Play.Obj ("meat").activeSelf);
		// A third shake after the drop brings no new meat.
		host.Run ("shake", "wait 0.1");
		Assert.False (Play.Obj ("meat").activeSelf);
	}
}
