// The example's host: Unity's part for the game's scripts. It loads a level's scene, feeds the finger and
// the shake, runs frames and shows objects, one command a line:
//   down X Y | drag X Y | up | shake | wait SECONDS | send OBJECT METHOD [OBJECT2] | show OBJECT
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Host keeps no state of its own; the finger, the tilt and the frames live in the static Input and
/// PlayerLoop, so each command changes them and later commands see the result.
/// </summary>
public class Host
{
	public Host (string level)
	{
		// With the invariant culture, the numbers that show prints and that number reads use a dot
		// as the decimal separator on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// A fixed seed makes each run with the same commands give the same output.
		UnityEngine.Random.InitState (1);
		Input.SetButton (false);
		// At rest the device reads 1 g, which is under ShakeListener's default threshold of 2.
		Input.acceleration = new Vector3 (0, 0, -1);
		// The builder is set before LoadLevel, so the named level's objects come from
		// Scenes.Build.
		Application.levelBuilder = Scenes.Build;
		Application.LoadLevel (level);
		// One frame is run before the first command is read.
		PlayerLoop.RunFrame ();
	}

	/// <summary>The first object of that name in the scene, active or not.</summary>
	public static GameObject Find (string name)
	{
		return PlayerLoop.Objects.FirstOrDefault (o => o.name == name);
	}

	public string Do (string line)
	{
		// A null separator splits on any whitespace and drops the empty pieces, so a blank line
		// gives no words and returns "".
		string[] words = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		try {
			switch (words [0]) {
			case "down":
				// A missing coordinate or a bad number throws, and the catch below reports it as
				// an error line.
				Input.mousePosition = new Vector3 (number (words [1]), number (words [2]), 0);
				Input.SetButton (true);
				break;
			case "drag":
				Input.mousePosition = new Vector3 (number (words [1]), number (words [2]), 0);
				break;
			case "up":
				Input.SetButton (false);
				break;
			case "shake":
				// The magnitude of (0, 3, -1) is about 3.16, above the shake threshold of 2, and
				// it is held for one frame only, so a listener reacts once.
				Input.acceleration = new Vector3 (0, 3, -1);
				PlayerLoop.RunFrame ();
				Input.acceleration = new Vector3 (0, 0, -1);
				return "";
			case "wait":
				PlayerLoop.Run (number (words [1]));
				return "";
			case "send":
				// The optional fourth word names an object that is passed as the message's
				// argument.
				object arg = words.Length > 3 ? found (words [3]) : null;
				found (words [1]).SendMessage (words [2], arg, SendMessageOptions.RequireReceiver);
				return "";
			case "show":
				// This gives one line for each object with that name, or "no object NAME" when
				// there is none.
				return string.Join ("\n", PlayerLoop.Objects.Where (o => o.name == words [1]).Select (show).DefaultIfEmpty ("no object " + words [1]));
			default:
				return "unknown command: " + line;
			}
			// down, drag and up end here, so each input change is seen by one frame before the
			// next command.
			PlayerLoop.RunFrame ();
			return "";
		} catch (Exception e) {
			// As Unity's console would, it tells of the error and goes on.
			return "error: " + e.GetType ().Name + ": " + e.Message;
		}
	}

	static float number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	static GameObject found (string name)
	{
		GameObject go = Find (name);
		if (go == null) throw new ArgumentException ("no object " + name);
		return go;
	}

	static string show (GameObject go)
	{
		Transform t = go.transform;
		var s = new StringBuilder ();
		s.AppendFormat (CultureInfo.InvariantCulture, "{0} {1} pos {2} rot {3:0.0} scale {4}", go.name,
			go.activeInHierarchy ? "active" : "inactive", t.position, t.rotation.eulerAngles.z, t.lossyScale);
		SpriteRenderer sr = go.GetComponent<SpriteRenderer> ();
		if (sr != null) s.AppendFormat (" sprite {0}{1} color {2}", sr.sprite == null ? "none" : sr.sprite.name, sr.enabled ? "" : " (off)", sr.color);
		foreach (Behaviour c in new Behaviour[] { go.GetComponent<BoxCollider2D> (), go.GetComponent<CircleCollider2D> (), go.GetComponent<PolygonCollider2D> () })
			if (c != null) s.AppendFormat (" {0} {1}", c.GetType ().Name, c.enabled ? "on" : "off");
		Animator an = go.GetComponent<Animator> ();
		if (an != null) s.AppendFormat (" triggers [{0}]", string.Join (",", an.triggers));
		AudioSource au = go.GetComponent<AudioSource> ();
		if (au != null) s.AppendFormat (" audio played {0}", au.playCount);
		Camera cam = go.GetComponent<Camera> ();
		if (cam != null) s.AppendFormat (CultureInfo.InvariantCulture, " camera {0} rect {1} size {2:0.000}", cam.enabled ? "on" : "off", cam.rect, cam.orthographicSize);
		return s.ToString ();
	}
}

public static class Program
{
	public static void Main (string[] args)
	{
		// With no argument the name is empty, which is not a level, so the list of levels is
		// printed.
		if (args.Length == 0) args = new[] { "" };
		if (!Scenes.Names.Contains (args [0])) {
			Console.WriteLine ("no level " + args [0] + "; the levels: " + string.Join (", ", Scenes.Names));
			return;
		}
		Host host = new Host (args [0]);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string output = host.Do (line);
			// Commands that succeed silently print nothing.
			if (output != "") Console.WriteLine (output);
		}
	}
}
