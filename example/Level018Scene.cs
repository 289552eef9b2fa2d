using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The colour balls. Swipe each ball into the cell of its colour: red right; yellow right (it stops
	/// at the purple cell), then up; purple right (to the wall), then down.
	/// </summary>
	static void Level018 ()
	{
		room ();
		Level018Controller controller = make ("Items", 0, 0).with<AudioSource> ().add<Level018Controller> ();
		controller.desk = make ("desk", 0, 0).sprite ();
		GameObject audioCol = make ("audioCol", 0, 0).with<AudioSource> (), magicAudio = make ("magicAudio", 0, 0).with<AudioSource> ();
		controller.arrPoints = new[] { make ("red", -2, 0, controller.desk), make ("yellow", -2, 1, controller.desk), make ("purple", -2, 2, controller.desk) };
		foreach (GameObject ball in controller.arrPoints) {
			Level018Ball script = ball.sprite ().box (0.45f, 0.45f).with<AudioSource> ().add<Level018Ball> ();
			script.audioCol = audioCol;
			script.magicAudio = magicAudio;
		}
		make ("cell_red", 2, 0, controller.desk).sprite ().box (0.45f, 0.45f);
		make ("cell_purple", 2, 1, controller.desk).sprite ().box (0.45f, 0.45f);
		make ("cell_yellow", 1.5f, 2.5f, controller.desk).sprite ().box (0.45f, 0.45f);
		make ("cell", 2.5f, 2, controller.desk).sprite ().box (0.45f, 0.45f);
	}
}
