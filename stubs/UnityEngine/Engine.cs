// Stand-in for the Unity engine (which can't be had here): camera, screen, input, time, random, level loading, sound and sprites.
// The host (example/) sets the finger and the device's acceleration and loads the levels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect (0, 0, 1, 1);

		/// <summary>The first camera of the scene on an active object.</summary>
		public static Camera main { get { return FindObjectOfType<Camera> (); } }

		float pixelsPerUnit { get { return rect.height * Screen.height / (2 * orthographicSize); } }
		Vector2 pixelCentre { get { return new Vector2 ((rect.x + rect.width / 2) * Screen.width, (rect.y + rect.height / 2) * Screen.height); } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - pixelCentre.x) / pixelsPerUnit, c.y + (p.y - pixelCentre.y) / pixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (pixelCentre.x + (p.x - c.x) * pixelsPerUnit, pixelCentre.y + (p.y - c.y) * pixelsPerUnit, p.z - c.z);
		}
	}

	public static class Input
	{
		static bool held, wasHeld;
		public static Vector3 mousePosition;
		/// <summary>At rest the device feels gravity alone.</summary>
		public static Vector3 acceleration = new Vector3 (0, 0, -1);

		/// <summary>For the host: the finger (mouse button 0) down or up.</summary>
		public static void SetButton (bool down) { held = down; }

		internal static void nextFrame () { wasHeld = held; }

		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && !held && wasHeld; }
	}

	public static class Time
	{
		public static float deltaTime { get { return PlayerLoop.deltaTime; } }
		public static float time { get { return PlayerLoop.time; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random (1);
		public static void InitState (int seed) { generator = new System.Random (seed); }
		/// <summary>min inclusive, max exclusive.</summary>
		public static int Range (int min, int max) { return generator.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)generator.NextDouble () * (max - min); }
	}

	public static class Application
	{
		/// <summary>For the host: builds the scene of the level of that name.</summary>
		public static Action<string> levelBuilder;
		public static string loadedLevelName { get; private set; }

		/// <summary>Tears the current objects down and builds the level anew, at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			if (PlayerLoop.running) PlayerLoop.levelToLoad = name;
			else load (name);
		}

		internal static void load (string name)
		{
			PlayerLoop.clear ();
			loadedLevelName = name;
			levelBuilder (name);
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clips are blank: each sounds for this long.</summary>
		public const float clipLength = 1f;
		float playedAt = float.NegativeInfinity;
		/// <summary>For the host: how often Play was called.</summary>
		public int playCount;

		public void Play () { playedAt = Time.time; playCount++; }
		public void Stop () { playedAt = float.NegativeInfinity; }
		public bool isPlaying { get { return Time.time < playedAt + clipLength; } }
	}

	public class Animator : Behaviour
	{
		/// <summary>For the host: the triggers set, in order.</summary>
		public readonly List<string> triggers = new List<string> ();
		public void SetTrigger (string name) { triggers.Add (name); }
	}

	/// <summary>Missing art: every sprite is blank and has only a name.</summary>
	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	/// <summary>
	/// For the host: Unity's frame loop. Each frame of 1/60 s runs Start, Update, the Invokes that are due,
	/// LateUpdate and the 2D triggers, then takes destroyed objects out and loads a level asked for.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Call { public MonoBehaviour target; public string method; public float due; public long order; }

		public const float deltaTime = 1f / 60f;
		static long frames;
		internal static float time { get { return frames * deltaTime; } }
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>For the host: every object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects; } }
		internal static readonly List<Call> invokes = new List<Call> ();
		internal static readonly List<Object> toDestroy = new List<Object> ();
		internal static long nextOrder;
		internal static bool running;
		internal static string levelToLoad;

		static List<MonoBehaviour> behaviours ()
		{
			var list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour b && b.enabled) list.Add (b);
			return list;
		}

		static void each (string message)
		{
			foreach (MonoBehaviour b in behaviours ())
				if (b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy) b.call (message, null);
		}

		public static void RunFrame ()
		{
			running = true;
			frames++;
			foreach (MonoBehaviour b in behaviours ())
				if (!b.started) { b.started = true; b.call ("Start", null); }
			each ("Update");
			List<Call> due = invokes.FindAll (c => c.due <= time + 1e-4f);
			due.Sort ((a, b) => a.due != b.due ? a.due.CompareTo (b.due) : a.order.CompareTo (b.order));
			foreach (Call c in due)
				if (invokes.Remove (c) && !c.target.destroyed) c.target.call (c.method, null);
			each ("LateUpdate");
			Physics2D.checkTriggers ();
			foreach (Object o in toDestroy) destroy (o);
			toDestroy.Clear ();
			Input.nextFrame ();
			running = false;
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				Application.load (name);
			}
		}

		/// <summary>Runs frames for that much game time.</summary>
		public static void Run (float seconds)
		{
			for (int n = (int)Math.Round (seconds / deltaTime); n > 0; n--) RunFrame ();
		}

		static void destroy (Object o)
		{
			GameObject go = o as GameObject;
			if (go == null) {
				Component c = (Component)o;
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray ()) destroy (child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove (go);
		}

		internal static void clear ()
		{
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear ();
			invokes.Clear ();
			toDestroy.Clear ();
			Physics2D.clear ();
		}
	}
}
