/*
 * Solves and probes Level021's sliding bricks with screen drags, each a down, drag, up sequence
 * followed by a wait so the slide settles before positions are read with Play.Near. The first test
 * runs the whole chain from the bricks to the boss, key, desk and door. The second checks that
 * refused moves leave bricks in place. The third reshapes the loaded board in place before
 * dragging.
 */
using UnityEngine;
using Xunit;

/// <summary>The sliding bricks.</summary>
public class BrickTests
{
	/// <summary>
	/// Reads localPosition, so every expected brick vector is in the parent's space, not world
	/// space.
	/// </summary>
	static Vector3 at (string name) { return Play.Obj (name).transform.localPosition; }

	[Fact]
	public void TheBossAtTheRightWallFreesTheKeyThatOpensTheExit ()
	{
		// Play.Down puts world 0 at screen 512, 384 with 100 pixels per unit, so "down 572 294"
		// presses over world (0.6, -0.9) and the drag pulls 0.32 units left.
		Host host = Play.Level ("Level021", "down 572 294", "drag 540 294", "up", "wait 0.5");
		Play.Near (new Vector3 (-0.6f, -0.9f, 0), at ("button_h"));
		host.Run ("down 542 384", "drag 542 350", "up", "wait 0.5");
		Play.Near (new Vector3 (0.3f, -0.6f, 0), at ("button_v"));
		host.Run ("down 452 414", "drag 490 414", "up", "wait 0.5");
		// Only checks that the boss slid past x 1 and fired the magic sound once.
		Assert.True (at ("button_boss").x > 1);
		Assert.Equal (1, Play.Plays ("magicAudio"));
		host.Run ("wait 1.5");
		// The key is compared by world position, z included, after the 1.5 s fall.
		Play.Near (new Vector3 (2, -1.4f, 0.2f), Play.Obj ("key").transform.position);
		Assert.True (Play.Get<Entity> ("key").clickToPickUp);
		// A down and up with no drag at 712 244 is a tap over world (2, -1.4), where the key
		// landed.
		host.Run ("down 712 244", "up", "send Items hideDesk", "wait 1");
		Assert.Equal (Play.Obj ("Inventory").transform, Play.Obj ("key").transform.parent);
		Assert.Equal (-4.1f, Play.Obj ("desk").transform.position.x, 3);
		host.Run ("send Items openDoor", "wait 1");
		Assert.False (Play.Obj ("doorlock").activeSelf);
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void BlockedCrossAxisOrLockedBricksStayAndTheKeyWaitsForItsFall ()
	{
		Host host = Play.Level ("Level021", "down 452 414", "drag 490 414", "up", "wait 0.5");
		Play.Near (new Vector3 (-0.6f, 0.3f, 0), at ("button_boss"));
		// This drag runs along the other axis, and the boss must still not move.
		host.Run ("down 452 414", "drag 452 480", "up", "wait 0.5");
		Play.Near (new Vector3 (-0.6f, 0.3f, 0), at ("button_boss"));
		Assert.False (Play.Get<Level021Brick> ("button_v").isEnable);
		// button_v stops at y 0 here, not at -0.6 as in the first test, where button_h had been
		// moved first.
		host.Run ("down 542 384", "drag 542 350", "up", "wait 0.5");
		Play.Near (new Vector3 (0.3f, 0, 0), at ("button_v"));
		// The tap at world (2.1, 0.3) comes before any key fall, so the key stays unparented and
		// not clickable.
		host.Run ("down 722 414", "up");
		Assert.Null (Play.Obj ("key").transform.parent);
		Assert.False (Play.Get<Entity> ("key").clickToPickUp);
	}

	[Fact]
	public void ABrickOfThreeCellsStopsFlushBelowTheBrickAbove ()
	{
		Host host = Play.Level ("Level021");
		// The board two rows taller; in the right column, button_v made three cells long and button_h stood upright two rows above it.
		Play.Obj ("collider_top").transform.localPosition = new Vector3 (0, 2.775f, 0);
		Play.Get<Level021Brick> ("button_v").size = 3;
		Play.Get<BoxCollider2D> ("button_v").size = new Vector2 (0.35f, 1.55f);
		Play.Obj ("button_v").transform.localPosition = new Vector3 (0.9f, -0.3f, 0);
		Play.Get<Level021Brick> ("button_h").direction = "v";
		Play.Get<BoxCollider2D> ("button_h").size = new Vector2 (0.35f, 0.95f);
		Play.Obj ("button_h").transform.localPosition = new Vector3 (0.9f, 1.8f, 0);
		host.Run ("down 602 354", "drag 602 390", "up", "wait 0.5");
		// Taking 0.6 per cell, the top of the three-cell brick is 0.3 + 0.9 = 1.2, and button_h's
		// bottom is 1.8 - 0.6 = 1.2.
		Play.Near (new Vector3 (0.9f, 0.3f, 0), at ("button_v"));
	}
}
