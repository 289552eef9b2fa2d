using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The ship. Drag the cannonballs onto their slots (top right) and the lifebuoy onto "lifebuoy2"
	/// (top left); then `send Items openTrum` opens the hatch, the barrel drops into the hold, and
	/// `send Items openTrum` closes it.
	/// </summary>
	static void Level012 ()
	{
		room ();
		Level012Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level012Controller> ();
		controller.pirateContainer = make ("pirateContainer", 0, 0);
		controller.bochka = make ("bochka", 0.8f, -1.5f, controller.pirateContainer).sprite ().box (0.8f, 0.8f, false).with<Level012Bochka> ();
		controller.lifebuyo = make ("lifebuoy", -1.3f, 0.5f, controller.pirateContainer).sprite ().box (0.8f, 0.8f).with<Level012Lifebuoy> ().with<DragListener> ();
		make ("lifebuoy2", -4f, 1.5f).sprite (false).with<AudioSource> ().box (0.8f, 0.8f);
		controller.trum = make ("trum", 0, -1.5f).box (0.6f, 0.6f, false);
		controller.luk = make ("luk", 0, -1.2f, null, 0.5f).with<Animator> ().box (1, 0.3f, false);
		controller.trum_part = make ("trum_part", 0, -2.2f).sprite ().inactive ();
		controller.arrCoreColliders = new[] {
			make ("coreCol1", 3.5f, 2).box (0.5f, 0.5f),
			make ("coreCol2", 4.3f, 2).box (0.5f, 0.5f),
		};
		core ("core", -4, -3);
		core ("core2", -3.2f, -3);
	}

	static void core (string name, float x, float y)
	{
		GameObject go = make (name, x, y).sprite ().with<Rigidbody2D> ().with<AudioSource> ().with<DragListener> ().with<Level012Core> ();
		go.add<CircleCollider2D> ().radius = 0.25f;
	}
}
