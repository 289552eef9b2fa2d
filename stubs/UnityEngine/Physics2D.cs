// Stand-in for the Unity engine (which can't be had here): 2D colliders as world boxes, their triggers and point queries.
// No forces are simulated; Rigidbody2D is a flag only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Collider2D : Behaviour
	{
		/// <summary>The collider's box in its object's own units, before scaling.</summary>
		internal abstract Vector2 localSize { get; }

		public Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds (transform.position, new Vector3 (Math.Abs (localSize.x * s.x), Math.Abs (localSize.y * s.y), 0));
			}
		}

		internal bool live { get { return enabled && gameObject.activeInHierarchy; } }

		internal bool overlaps (Collider2D other)
		{
			Bounds a = bounds, b = other.bounds;
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
		internal override Vector2 localSize { get { return size; } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override Vector2 localSize { get { return new Vector2 (radius * 2, radius * 2); } }
	}

	/// <summary>Taken as the box that holds its outline.</summary>
	public class PolygonCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
		internal override Vector2 localSize { get { return size; } }
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public static class Physics2D
	{
		static readonly HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>> ();

		static List<Collider2D> colliders ()
		{
			var list = new List<Collider2D> ();
			foreach (GameObject go in PlayerLoop.objects)
				foreach (Component c in go.components)
					if (c is Collider2D col && col.live) list.Add (col);
			return list;
		}

		public static Collider2D[] OverlapPointAll (Vector2 point)
		{
			return colliders ().FindAll (c => {
				Bounds b = c.bounds;
				return point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y;
			}).ToArray ();
		}

		/// <summary>OnTriggerEnter2D to both sides of a pair that starts to overlap, OnTriggerExit2D when it stops.</summary>
		internal static void checkTriggers ()
		{
			List<Collider2D> list = colliders ();
			var now = new HashSet<Tuple<Collider2D, Collider2D>> ();
			for (int i = 0; i < list.Count; i++)
				for (int j = i + 1; j < list.Count; j++)
					if (list [i].gameObject != list [j].gameObject && list [i].overlaps (list [j]))
						now.Add (Tuple.Create (list [i], list [j]));
			foreach (var pair in new List<Tuple<Collider2D, Collider2D>> (touching))
				if (!now.Contains (pair)) {
					touching.Remove (pair);
					send (pair, "OnTriggerExit2D");
				}
			foreach (var pair in now)
				if (touching.Add (pair)) send (pair, "OnTriggerEnter2D");
		}

		static void send (Tuple<Collider2D, Collider2D> pair, string message)
		{
			if (!pair.Item1.destroyed) pair.Item1.gameObject.SendMessage (message, pair.Item2);
			if (!pair.Item2.destroyed) pair.Item2.gameObject.SendMessage (message, pair.Item1);
		}

		internal static void clear () { touching.Clear (); }
	}
}
