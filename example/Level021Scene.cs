using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The sliding bricks, on a board of 4 x 4 cells of 0.6. Slide "button_h" left, "button_v" down,
	/// then "button_boss" right to the wall; tap the fallen key, `send Items hideDesk`, `send Items openDoor`.
	/// </summary>
	static void Level021 ()
	{
		room ();
		make ("Inventory", -3, -3.3f).with<Inventory> ();
		Level021Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level021Controller> ();
		controller.desk = make ("desk", 0, 0, null, 0.5f).sprite ();
		controller.doorlock = make ("doorlock", 1, 2.5f).sprite ();
		controller.magicAudio = make ("magicAudio", 0, 0).with<AudioSource> ();
		controller.key = make ("key", 2.1f, 0.3f, null, 0.2f).sprite ().with<Entity> ().with<AudioSource> ().box (0.3f, 0.3f);
		controller.key.transform.localRotation = Quaternion.Euler (0, 0, 90);
		controller.arrBricks = new[] {
			brick (controller.desk, "button_boss", "h", -0.6f, 0.3f),
			brick (controller.desk, "button_v", "v", 0.3f, 0),
			brick (controller.desk, "button_h", "h", 0.6f, -0.9f),
		};
		// The walls' edges lie 0.125 outside the board, as the bricks' lie 0.125 inside their cells.
		make ("collider_right", 1.575f, 0, controller.desk).box (0.5f, 2.4f);
		make ("collider_left", -1.575f, 0, controller.desk).box (0.5f, 2.4f);
		make ("collider_top", 0, 1.575f, controller.desk).box (2.4f, 0.5f);
		make ("collider_bottom", 0, -1.575f, controller.desk).box (2.4f, 0.5f);
	}

	/// <summary>A brick two cells long; its collider is 0.25 short of its cells, so bricks at rest are 0.25 apart.</summary>
	static GameObject brick (GameObject desk, string name, string direction, float x, float y)
	{
		GameObject go = make (name, x, y, desk).sprite ();
		Level021Brick script = go.add<Level021Brick> ();
		script.direction = direction;
		script.size = 2;
		return direction == "h" ? go.box (0.95f, 0.35f) : go.box (0.35f, 0.95f);
	}
}
