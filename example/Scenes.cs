// The example's scenes: each level's objects with the components and field values its scripts use, laid
// out on the 1024 x 768 screen (100 pixels a world unit, the screen's centre at world (0, 0)). Art is blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> {
		{ "Viewport", Viewport },
		{ "Level001", Level001 },
		{ "Level002", Level002 },
		{ "Level012", Level012 },
		{ "Level013", Level013 },
		{ "Level014", Level014 },
		{ "Level015", Level015 },
		{ "Level016", Level016 },
		{ "Level018", Level018 },
		{ "Level020", Level020 },
		{ "Level021", Level021 },
		{ "Level039", Level039 },
		{ "Level053", Level053 },
	};

	public static IEnumerable<string> Names { get { return levels.Keys; } }

	public static void Build (string level)
	{
		levels [level] ();
	}

	/// <summary>An object at (x, y, z), under parent when one is given (the position is then local).</summary>
	static GameObject make (string name, float x, float y, GameObject parent = null, float z = 0)
	{
		GameObject go = new GameObject (name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static T add<T> (this GameObject go) where T : Component, new()
	{
		return go.AddComponent<T> ();
	}

	static GameObject with<T> (this GameObject go) where T : Component, new()
	{
		go.AddComponent<T> ();
		return go;
	}

	static GameObject box (this GameObject go, float width, float height, bool enabled = true)
	{
		BoxCollider2D col = go.AddComponent<BoxCollider2D> ();
		col.size = new Vector2 (width, height);
		col.enabled = enabled;
		return go;
	}

	static GameObject sprite (this GameObject go, bool enabled = true)
	{
		SpriteRenderer sr = go.AddComponent<SpriteRenderer> ();
		sr.sprite = new Sprite (go.name);
		sr.enabled = enabled;
		return go;
	}

	static GameObject inactive (this GameObject go)
	{
		go.SetActive (false);
		return go;
	}

	/// <summary>The main camera, with the touch input.</summary>
	static GameObject camera ()
	{
		GameObject go = make ("camera", 0, 0, null, -10);
		go.add<Camera> ().orthographicSize = 3.84f;
		return go.with<TouchListener> ();
	}

	/// <summary>The camera and the level's exit door.</summary>
	static void room ()
	{
		camera ();
		make ("Exit", 0, 2.5f, null, 1).with<Exit> ().with<Animator> ();
	}

	/// <summary>A viewport camera that fits itself to the screen box between two markers (drag them to move it).</summary>
	static void Viewport ()
	{
		Camera main = camera ().GetComponent<Camera> ();
		GameObject viewport = make ("viewport", 0, 0, null, -10);
		viewport.with<Camera> ();
		UIViewport ui = viewport.add<UIViewport> ();
		ui.sourceCamera = main;
		ui.topLeft = make ("topLeft", -2, 1.5f).box (0.2f, 0.2f).with<DragListener> ().transform;
		ui.bottomRight = make ("bottomRight", 2, -1.5f).box (0.2f, 0.2f).with<DragListener> ().transform;
	}
}
