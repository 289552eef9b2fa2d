// Stand-in for the Unity engine (which can't be had here): the Transform, with local and world position, rotation and scale.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		[NonCopied] internal Transform parentTransform;
		[NonCopied] internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		Vector3 toParent (Vector3 p) { return localPosition + localRotation * Vector3.Scale (localScale, p); }

		Vector3 fromParent (Vector3 p)
		{
			Vector3 v = Quaternion.Inverse (localRotation) * (p - localPosition);
			return new Vector3 (v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}

		Vector3 transformPoint (Vector3 p) { p = toParent (p); return parentTransform == null ? p : parentTransform.transformPoint (p); }
		Vector3 inverseTransformPoint (Vector3 p) { return fromParent (parentTransform == null ? p : parentTransform.inverseTransformPoint (p)); }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.transformPoint (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.inverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } }

		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); } }

		/// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = p;
				rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3 (s.x / ps.x, s.y / ps.y, s.z / ps.z);
			}
		}

		/// <summary>A direct child by name, active or not.</summary>
		public Transform FindChild (string name)
		{
			// A name with '/' is compared whole here, while Unity's Transform.Find reads it as a
			// path to a deeper child.
			foreach (Transform child in children)
				if (child.gameObject.name == name && !child.destroyed) return child;
			return null;
		}
	}
}
