/*
 * Fits this camera's viewport to the screen area between two world markers as seen through
 * sourceCamera, recomputed every LateUpdate, and disables the camera while topLeft is inactive.
 */
using UnityEngine;

/// <summary>
/// Script that makes it possible to mix 3D and 2D elements in the same UI.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Builds a normalized rect whose origin is topLeft's x and bottomRight's y, since
				// screen y grows upward; on a 1000-pixel-high screen, y values of 800 and 300 give
				// y 0.3 and height 0.5.
				Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height,
					(v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

				// The orthographic size tracks the rect height, so the content scales with the
				// box.
				float scale = fullSize * rect.height;

				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != scale) mCam.orthographicSize = scale;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
