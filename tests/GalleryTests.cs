/*
 * Plays the shooting levels: Level001's single sheriff and Level002's rising cowboys. Tests send
 * controller messages or tap world points, then wait fixed times, so each wait marks when a sprite
 * change, collider switch, hole clone, hp bar change or exit trigger is due. Level002 progress is
 * read from the controller's arrCowboys list.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The sheriff and the shooting gallery.</summary>
public class GalleryTests
{
	/// <summary>Waits until the wandering aim is over the sheriff.</summary>
	static void aimAtSherife (Host host)
	{
		// The bounds are taken once, so the check uses the sheriff's box as it was when the wait
		// began.
		Bounds b = Play.Get<Collider2D> ("sherife").bounds;
		host.WaitFor (() => {
			Vector3 p = Play.Obj ("aim").transform.position;
			// Keeps a 0.1 margin inside every side, so an aim on the collider's edge does not
			// count.
			return p.x > b.min.x + 0.1f && p.x < b.max.x - 0.1f && p.y > b.min.y + 0.1f && p.y < b.max.y - 0.1f;
		});
	}

	[Fact]
	public void ShootingTheSherifeOpensTheExit ()
	{
		Host host = Play.Level ("Level001", "send Items startFire");
		Assert.True (Play.Obj ("aim").activeSelf);
		Assert.Equal ("cowboy_aiming", Play.Get<SpriteRenderer> ("cowboy").sprite.name);
		aimAtSherife (host);
		float y = Play.Obj ("sherife").transform.position.y;
		host.Run ("send Items fire2", "wait 0.6");
		Assert.Equal ("sherife_shot", Play.Get<SpriteRenderer> ("sherife").sprite.name);
		Assert.Equal (y - 0.7f, Play.Obj ("sherife").transform.position.y, 3);
		Assert.False (Play.Get<PolygonCollider2D> ("sherife").enabled);
		Assert.False (Play.Obj ("aim").activeSelf);
		// On a hit the hole clone exists but is inactive.
		Assert.False (Play.Obj ("hole(Clone)").activeSelf);
		Assert.False (Play.Get<BoxCollider2D> ("cowboy").enabled);
		Assert.False (Play.ExitOpen);
		// The exit opens only after a further second, not at the shot.
		host.Run ("wait 1");
		Assert.True (Play.ExitOpen);
	}

	[Fact]
	public void AMissLeavesTheHoleAndTheExitShut ()
	{
		Host host = Play.Level ("Level001", "send Items startFire", "wait 1");
		Vector3 aim = Play.Obj ("aim").transform.position;
		// Proves the aim is still left of the sheriff after one second, so fire2 misses.
		Assert.False (Play.Get<Collider2D> ("sherife").bounds.min.x < aim.x);
		host.Run ("send Items fire2", "wait 0.6");
		GameObject hole = Play.Obj ("hole(Clone)");
		Assert.True (hole.activeSelf);
		Assert.Equal (aim, hole.transform.position);
		Assert.Equal ("cowboy_idle", Play.Get<SpriteRenderer> ("cowboy").sprite.name);
		Assert.Equal ("sherife", Play.Get<SpriteRenderer> ("sherife").sprite.name);
		host.Run ("wait 3");
		Assert.False (Play.ExitOpen);
	}

	/// <summary>
	/// Looked up fresh on each use, so it follows whichever controller is live.
	/// </summary>
	static ArrayList cowboys { get { return Play.Get<Level002Controller> ("Items").arrCowboys; } }

	[Fact]
	public void ShootingEveryCowboyOpensTheExit ()
	{
		Host host = Play.Level ("Level002", "send Items showGun");
		// Polls every 0.25 s, at most 200 times (50 s of play). Cowboys above y -0.6 are tapped.
		// ToArray copies the list first because a hit may remove a cowboy while the loop runs.
		for (int i = 0; i < 200 && cowboys.Count > 0; i++) {
			host.Run ("wait 0.25");
			foreach (GameObject cowboy in cowboys.Cast<GameObject> ().ToArray ())
				if (cowboy.transform.position.y > -0.6f) host.Tap (cowboy.transform.position);
		}
		Assert.Empty (cowboys);
		// A full bar means no cowboy shot back.
		Assert.Equal (1f, Play.Obj ("hp").transform.localScale.x);
		host.Run ("wait 5");
		Assert.True (Play.ExitOpen);
		Assert.Equal (1, Play.Plays ("Items"));
	}

	[Fact]
	public void HolesOnlyAfterTheGunAndAtMostFifteen ()
	{
		// Screen (100, 700) is world (-4.12, 3.16). Before showGun the tap leaves no hole.
		Host host = Play.Level ("Level002", "down 100 700", "up");
		Assert.Null (Play.Obj ("hole(Clone)"));
		host.Run ("send Items showGun");
		for (int i = 0; i < 15; i++) host.Run ("down 100 700", "up");
		Assert.Equal (15, PlayerLoop.Objects.Count (o => o.name == "hole(Clone)"));
		Assert.Equal (new Vector3 (-4.12f, 3.16f, 0), Play.Obj ("hole(Clone)").transform.position);
		host.Run ("down 100 700", "up");
		// The sixteenth shot does not add a hole: the count falls from 15 to 11.
		Assert.Equal (11, PlayerLoop.Objects.Count (o => o.name == "hole(Clone)"));
	}

	[Fact]
	public void AHoleMissesACowboyThatIsDown ()
	{
		Host host = Play.Level ("Level002", "send Items showGun");
		// All three taps are at y -2, below the -0.6 line the other test uses for risen cowboys,
		// so none is hit.
		host.Tap (new Vector3 (-3, -2, 0));
		host.Tap (new Vector3 (0, -2, 0));
		host.Tap (new Vector3 (3, -2, 0));
		host.Run ("wait 0.5");
		Assert.Equal (3, cowboys.Count);
	}

	[Fact]
	public void CowboysLeftAloneShootTheBarRedAndRestartTheLevel ()
	{
		Host host = Play.Level ("Level002", "send Items showGun");
		Level002Controller first = Play.Get<Level002Controller> ("Items");
		host.Run ("wait 8");
		// After two cowboy shots the bar is at 0.6 and still green.
		Assert.Equal (0.8f * 0.75f, Play.Obj ("hp").transform.localScale.x, 3);
		Assert.Equal (2, Play.Plays ("cowboy1") + Play.Plays ("cowboy2") + Play.Plays ("cowboy3"));
		Assert.Equal (Color.green, Play.Get<SpriteRenderer> ("hp").color);
		host.Run ("wait 3");
		Color red = Play.Get<SpriteRenderer> ("hp").color;
		Assert.Equal (251 / 255f, red.r, 3);
		Assert.Equal (7 / 255f, red.g, 3);
		host.Run ("wait 4.5");
		Assert.Equal (1, Play.Plays ("manCry"));
		host.Run ("wait 1");
		// Unity's overloaded == makes the destroyed controller equal null. The reload brings a new
		// controller and a full bar.
		Assert.True (first == null);
		Assert.NotSame (first, Play.Get<Level002Controller> ("Items"));
		Assert.Equal (1f, Play.Obj ("hp").transform.localScale.x);
	}
}
