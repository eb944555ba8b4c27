using UnityEngine;

/// <summary>
/// Scales a rectangle laid out for a 1280 x 720 screen to the screen's size.
/// </summary>
public class ScaleController {

	public static Rect scaledRect(float x, float y, float width, float height)
	{
		float scaleX = Screen.width / 1280f;
		float scaleY = Screen.height / 720f;
		return new Rect(x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
