using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The ball boards. Swipe on the board (right, up, left: "down 512 384", "drag 600 384", "up")
	/// to roll the ball from the bottom left past two blocks to "exit" at the top left.
	/// </summary>
	static void Level015 ()
	{
		GameObject swipe, ball = board (0.4f, out swipe);
		swipe.add<Level015Desk> ().ball = ball;
		Level015Ball script = ball.add<Level015Ball> ();
		script.audioCol = Host.Find ("audioCol");
		script.toolboxAudio = Host.Find ("toolboxAudio");
		script.desk = Host.Find ("desk");
	}

	static void Level016 ()
	{
		GameObject swipe, ball = board (0.3f, out swipe);
		swipe.add<Level016Desk> ().ball = ball;
		Level016Ball script = ball.add<Level016Ball> ();
		script.audioCol = Host.Find ("audioCol");
		script.toolboxAudio = Host.Find ("toolboxAudio");
		script.desk = Host.Find ("desk");
	}

	/// <summary>The board "desk" holding the ball, the blocks, "exit" and the swipe area; the ball and blocks are size across, so a ball parked size away from a block just touches it.</summary>
	static GameObject board (float size, out GameObject swipe)
	{
		room ();
		make ("audioCol", 0, 0).with<AudioSource> ();
		make ("toolboxAudio", 0, 0).with<AudioSource> ();
		GameObject desk = make ("desk", 0, 0).sprite ();
		swipe = make ("swipe", 0, 0, desk, -1).with<AudioSource> ().box (6, 6);
		make ("button1", 2, -2, desk).sprite ().box (size, size);
		make ("button2", 2 - size, 2, desk).sprite ().box (size, size);
		make ("exit", -2, 2 - size, desk).sprite ().with<AudioSource> ().box (size, size);
		GameObject ball = make ("ball", -2, -2, desk).sprite ();
		ball.add<CircleCollider2D> ().radius = size / 2;
		return ball;
	}
}
