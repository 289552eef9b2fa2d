using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The vases, in a row at y -1.5 (vaza1 to vaza4 from the left). Fill the skull at the water and
	/// drop it on vaza2, drop the torch's fire on vaza4, use the vines on vaza3 (`send Items lianToVaza vaza3`),
	/// then drop the skull on vaza1.
	/// </summary>
	static void Level053 ()
	{
		room ();
		make ("Inventory", -4, -3.3f).with<Inventory> ();
		Level053Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level053Controller> ();
		controller.water = make ("water", -2, 1.5f).sprite ().box (1, 0.6f);
		controller.vaza1 = make ("vaza1", -3, -1.5f).sprite ().box (0.8f, 1);
		controller.vaza2 = make ("vaza2", -1, -1.5f).sprite ().box (0.8f, 1);
		controller.vaza3 = make ("vaza3", 1, -1.5f).sprite ().box (0.8f, 1);
		controller.vaza4 = make ("vaza4", 3, -1.5f).sprite ().box (0.8f, 1);
		controller.skullIcon = make ("skullIcon", -3, -0.6f).sprite ().inactive ();
		controller.waterIcon = make ("waterIcon", 0, -0.6f).sprite ().inactive ();
		controller.fireIcon = make ("fire", 0, -0.6f).sprite ().inactive ();
		controller.lianIcon = controller.lian = make ("lian", 1, -0.6f).sprite ().inactive ();
		controller.light3 = make ("light3", 1, 0.2f).sprite ().inactive ();
		entity ("vines", 4.5f, -0.5f, true);

		controller.skull = make ("skull", -4.5f, 1.5f, null, -0.5f).sprite ().box (0.5f, 0.5f).with<AudioSource> ().with<DragListener> ();
		Level053Cherep skull = controller.skull.add<Level053Cherep> ();
		skull.sprSkull = controller.skull.GetComponent<SpriteRenderer> ().sprite;
		skull.sprSkullWithWater = new Sprite ("skull_with_water");
		skull.waterIcon = controller.waterIcon;
		skull.light1 = make ("light1", -3, 0.2f).sprite ().inactive ();
		skull.light2 = make ("light2", -1, 0.2f).sprite ().inactive ();
		skull.lian = controller.lian;
		skull.fire = controller.fireIcon;
		skull.skullIcon = controller.skullIcon;

		GameObject fakel = make ("fakel", 4.5f, 1, null, -0.5f).sprite ().box (0.4f, 1).with<DragListener> ();
		controller.fakelCollider = skull.fakelCollider = make ("fakelCollider", 0, 0.5f, fakel, 0.1f).box (0.3f, 0.3f).with<AudioSource> ();
		fakel.add<Level053Fakel> ().fakelCollider = controller.fakelCollider;
		Level053FakelCollider fire = controller.fakelCollider.add<Level053FakelCollider> ();
		fire.fire = controller.fireIcon;
		fire.light = make ("light4", 3, 0.2f).sprite ().inactive ();
		fire.lian = controller.lian;
		fire.skull = controller.skull;
		fire.fakel = fakel;
	}
}
