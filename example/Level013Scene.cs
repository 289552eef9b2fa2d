/*
 * Builds the wheel level: the camera and exit, a controller on "Items" that can restart the level,
 * the LED, lamp, brick and wheel, and the pirates under pirateContainer. The wheel's box collider
 * starts disabled, and the side pirates and the attack start inactive.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The wheel. When a pirate shows (`show pirate_left`, `show pirate_right`), swipe the wheel to his side.</summary>
	static void Level013 ()
	{
		room ();
		Level013Controller controller = make ("Items", 0, 0).with<AudioSource> ().with<RestartLevel> ().add<Level013Controller> ();
		controller.pirateContainer = make ("pirateContainer", 0, 0);
		controller.led = make ("led", 0, 0, null, 0.5f).sprite ().with<AudioSource> ();
		controller.lamp = make ("lamp", 0, 3).sprite ();
		controller.brick = make ("brick", 0, -3.2f).sprite ();
		controller.wheel = make ("wheel", 0, -2).sprite ().box (2, 2, false).with<AudioSource> ();
		Level013Wheel wheel = controller.wheel.add<Level013Wheel> ();
		// The wheel and the controller share the same LED object.
		wheel.led = controller.led;
		wheel.attack = make ("attack", 0, 0.5f, controller.pirateContainer).sprite ().inactive ();
		wheel.pirate = make ("pirate", 0, 0.5f, controller.pirateContainer).sprite ();
		wheel.pirate_left = make ("pirate_left", -3, 0.5f, controller.pirateContainer).sprite ().inactive ();
		wheel.pirate_right = make ("pirate_right", 3, 0.5f, controller.pirateContainer).sprite ().inactive ();
	}
}
