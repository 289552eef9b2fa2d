using UnityEngine;

public static partial class Scenes
{
	/// <summary>The pump. Drag the handle onto the pump, stroke it (press, drag right, let go), `send Items showHose`, stroke on.</summary>
	static void Level014 ()
	{
		room ();
		Level014Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level014Controller> ();
		controller.hose_part = make ("hose_part", 2.5f, 0.5f).sprite ().inactive ();
		make ("pump", 1.5f, 1, null, 0.5f).sprite ().box (1, 1.5f);
		GameObject handle = make ("handle", -3, -2, null, -0.5f).sprite ().box (0.6f, 0.6f).with<DragListener> ();
		handle.transform.localScale = new Vector3 (0.8f, 0.8f, 1);
		Level014PumpHand hand = handle.add<Level014PumpHand> ();
		hand.water_stolb = make ("water_stolb", 2, 2).sprite ().with<AudioSource> ().inactive ();
		hand.water = make ("water", 3, -1.6f).sprite ().with<AudioSource> ();
	}
}
