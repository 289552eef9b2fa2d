/*
 * Checks that the viewport camera is fitted to its corner markers, and turns off when the top-left
 * marker goes.
 */
using UnityEngine;
using Xunit;

public class ViewportTests
{
	[Fact]
	public void FitsTheCameraToTheMarkersAndTurnsOffWithoutTheTopLeftOne ()
	{
		// Dragging a marker from 312, 534 to 212, 634 gives a camera rect from x 212 to 712 and y
		// 234 to 634 on a 1024 by 768 screen. That is 500 by 400 pixels, with an orthographic size
		// of 400/768.
		Host host = Play.Level ("Viewport", "down 312 534", "drag 212 634", "up", "wait 0.05");
		Camera cam = Play.Get<Camera> ("viewport");
		Assert.Equal (212f / 1024, cam.rect.x, 3);
		Assert.Equal (234f / 768, cam.rect.y, 3);
		Assert.Equal (500f / 1024, cam.rect.width, 3);
		Assert.Equal (400f / 768, cam.rect.height, 3);
		Assert.Equal (400f / 768, cam.orthographicSize, 3);
		Assert.True (cam.enabled);

		Play.Obj ("topLeft").SetActive (false);
		host.Run ("wait 0.05");
		Assert.False (cam.enabled);
	}
}
