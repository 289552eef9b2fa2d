using UnityEngine;

public static partial class Scenes
{
	/// <summary>The sheriff. `send Items startFire`, then `send Items fire2` when the aim is over him.</summary>
	static void Level001 ()
	{
		room ();
		Level001Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level001Controller> ();
		controller.arrCowboySprites = new[] { new Sprite ("cowboy_idle"), new Sprite ("cowboy_aiming") };
		controller.cowboy = make ("cowboy", -3.5f, -2f).sprite ().with<AudioSource> ().box (1, 2);
		controller.aim = make ("aim", 0, 0, null, -1).with<Level001Aim> ();
		controller.hole = GameObject.Prefab ("hole").sprite ().box (0.2f, 0.2f);
		GameObject sherife = make ("sherife", 1, 0.5f).sprite ().with<AudioSource> ();
		sherife.add<PolygonCollider2D> ().size = new Vector2 (1, 2);
		sherife.add<Level001Sherife> ().sprSherife = new Sprite ("sherife_shot");
	}

	/// <summary>The shooting gallery. `send Items showGun`, then tap the cowboys as they pop up.</summary>
	static void Level002 ()
	{
		room ();
		GameObject items = make ("Items", 0, 0, null, -5).with<AudioSource> ().box (10.24f, 7.68f).with<RestartLevel> ();
		Level002Controller controller = items.add<Level002Controller> ();
		controller.gun = make ("gun", 3.5f, -3f).with<AudioSource> ().inactive ();
		make ("fire", -0.5f, 0.5f, controller.gun).inactive ();
		controller.gun2 = make ("gun2", 3.5f, -3f);
		controller.cowboy1 = cowboy ("cowboy1", -3);
		controller.cowboy2 = cowboy ("cowboy2", 0);
		controller.cowboy3 = cowboy ("cowboy3", 3);
		controller.hp = make ("hp", -4, 3.3f).sprite ();
		controller.hole = GameObject.Prefab ("hole").sprite ().box (0.2f, 0.2f);
		controller.manCry = make ("manCry", 0, 0).with<AudioSource> ();
	}

	/// <summary>Down behind the counter at y -2; up, he stands at y -0.5.</summary>
	static GameObject cowboy (string name, float x)
	{
		return make (name, x, -2).sprite ().with<AudioSource> ().box (1, 1.5f).with<Level002Cowboy> ();
	}
}
