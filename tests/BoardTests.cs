/*
 * Checks the rolling-ball boards and the coloured-ball level by feeding Host string commands:
 * "down x y", "drag x y" and "up" make a swipe, and "wait s" lets game time run. After each roll
 * the test reads a ball's position, and after the waits it reads the exit, the sound play counts
 * and the desk's transform. Each step starts from where the last one left the ball, so the order
 * of the commands matters.
 */
using UnityEngine;
using Xunit;

/// <summary>The ball boards and the colour balls.</summary>
public class BoardTests
{
	/// <summary>
	/// A swipe presses at (512, 384), the centre of the stub's 1024 by 768 screen, drags by dx, dy
	/// pixels and releases; swipe(88, 0) ends at (600, 384).
	/// </summary>
	static string[] swipe (int dx, int dy)
	{
		return new[] { "down 512 384", "drag " + (512 + dx) + " " + (384 + dy), "up" };
	}

	/// <summary>
	/// Local position, so it is measured against the board the ball sits on rather than the world.
	/// </summary>
	static Vector3 ball { get { return Play.Obj ("ball").transform.localPosition; } }

	[Theory]
	[InlineData ("Level015", 0.4f)]
	[InlineData ("Level016", 0.3f)]
	public void RollingTheBallToTheExitOpensIt (string level, float gap)
	{
		Host host = Play.Level (level);
		host.Run (swipe (88, 0));
		host.Run ("wait 1.5");
		// A right swipe stops the ball gap short of x = 2 in the bottom row, at (1.6, -2) for
		// Level015.
		Play.Near (new Vector3 (2 - gap, -2, 0), ball);
		host.Run (swipe (0, 116));
		host.Run ("wait 1.5");
		Play.Near (new Vector3 (2 - gap, 2 - gap, 0), ball);
		host.Run (swipe (-112, 0));
		host.Run ("wait 1.5");
		// The third swipe reaches the exit: the swipe hint hides and the exit sound plays once.
		Assert.False (Play.Obj ("swipe").activeSelf);
		Assert.Equal (1, Play.Plays ("exit"));
		host.Run ("wait 2");
		// Two seconds later the desk has shrunk to zero and turned to 120 degrees, and the ball's
		// collider is off, but the exit opens only after another 1.5 s.
		Assert.Equal (Vector3.zero, Play.Obj ("desk").transform.localScale);
		Assert.Equal (120f, Play.Obj ("desk").transform.rotation.eulerAngles.z, 2);
		Assert.False (Play.Get<CircleCollider2D> ("ball").enabled);
		Assert.False (Play.ExitOpen);
		host.Run ("wait 1.5");
		Assert.True (Play.ExitOpen);
		Assert.Equal (1, Play.Plays ("toolboxAudio"));
	}

	[Theory]
	[InlineData ("Level015")]
	[InlineData ("Level016")]
	public void AShortDragASwipeWhileRollingOrATapIsIgnored (string level)
	{
		Host host = Play.Level (level);
		// A 40-pixel drag is too short to count, so the ball stays at (-2, -2).
		host.Run (swipe (40, 0));
		host.Run ("wait 0.5");
		Play.Near (new Vector3 (-2, -2, 0), ball);
		host.Run (swipe (88, 0));
		// This upward swipe arrives while the ball still rolls right, so it is dropped.
		host.Run (swipe (0, 100));
		host.Run ("wait 1.5");
		Play.Near (new Vector3 (2 - (level == "Level015" ? 0.4f : 0.3f), -2, 0), ball);
		// A press and release without a drag is only a tap and leaves the ball where it is.
		host.Run ("down 700 384", "up", "wait 1.5");
		Play.Near (new Vector3 (2 - (level == "Level015" ? 0.4f : 0.3f), -2, 0), ball);
		// Only the one accepted swipe played the swipe sound.
		Assert.Equal (1, Play.Plays ("swipe"));
	}

	static void roll (Host host, string name, int dx, int dy)
	{
		Vector3 p = Play.Obj (name).transform.position;
		// Drags from the ball's own position; dx and dy are divided by 100 to give the world
		// offset of the drag end.
		host.Run (Play.Down (p), Play.Down (p + new Vector3 (dx / 100f, dy / 100f, 0)).Replace ("down", "drag"), "up", "wait 2.5");
	}

	[Fact]
	public void EveryBallInItsCellOpensTheExit ()
	{
		Host host = Play.Level ("Level018");
		// Red reaches its cell in one roll and is hidden; yellow and purple each need two rolls.
		roll (host, "red", 88, 0);
		Assert.False (Play.Obj ("red").activeSelf);
		roll (host, "yellow", 88, 0);
		Play.Near (new Vector3 (1.5f, 1, 0), Play.Obj ("yellow").transform.localPosition);
		Assert.True (Play.Obj ("yellow").activeSelf);
		roll (host, "yellow", 0, 100);
		roll (host, "purple", 88, 0);
		Play.Near (new Vector3 (2, 2, 0), Play.Obj ("purple").transform.localPosition);
		roll (host, "purple", 0, -100);
		Assert.False (Play.Obj ("purple").activeSelf);
		// One magic sound for each of the three balls that reached its cell.
		Assert.Equal (3, Play.Plays ("magicAudio"));
		host.Run ("wait 1");
		Assert.Equal (-4.7f, Play.Obj ("desk").transform.position.x, 3);
		host.Run ("wait 1");
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void WhileOneBallIsTouchedTheOthersDoNotAnswer ()
	{
		Host host = Play.Level ("Level018", "down 312 384", "drag 400 384", "up");
		host.Tap (Play.Obj ("red").transform.position);
		host.Run ("down 312 484", "drag 400 484", "up", "down 312 484", "drag 400 484", "up", "wait 0.5");
		// The drags on yellow's row, made right after red was tapped, leave yellow unmoved at (-2,
		// 1).
		Play.Near (new Vector3 (-2, 1, 0), Play.Obj ("yellow").transform.localPosition);
		host.Run ("wait 1", "down 312 484", "drag 400 484", "up", "wait 1.5");
		Play.Near (new Vector3 (1.5f, 1, 0), Play.Obj ("yellow").transform.localPosition);
	}
}
