/*
 * Extension helpers. One gives a RectTransform's screen-space bounding rectangle, two perform
 * linear range remapping for float and int values, and one gives a touch movement delta scaled to
 * the current frame time.
 */
using UnityEngine;

public static class ExtensionMethods{

    public static Rect GetScreenRect(this RectTransform value, Camera cam){
		Vector3[] corners = new Vector3[4];
		
		value.GetWorldCorners(corners);
		
		// The bounds start at opposite infinities so that the first corner sets all four. A
		// rotated rect yields its axis-aligned bounding box.
		float minX = float.PositiveInfinity;
		float maxX = float.NegativeInfinity;
		float minY = float.PositiveInfinity;
		float maxY = float.NegativeInfinity;
		for (int i=0; i<4; ++i)
		{
			Vector3 screenCoord = RectTransformUtility.WorldToScreenPoint(cam, corners[i]);
			
			if(screenCoord.x < minX){
				minX = screenCoord.x;
			}
			if(screenCoord.x > maxX){
				maxX = screenCoord.x;
			}
			if(screenCoord.y < minY){
				minY = screenCoord.y;
			}
			if(screenCoord.y > maxY){
				maxY = screenCoord.y;
			}
		}
		return new Rect(minX, minY, maxX - minX, maxY - minY);
	}

    public static float Remap (this float value, float from1, float to1, float from2, float to2) {
		return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
	}

    public static int Remap (this int value, int from1, int to1, int from2, int to2) {
		// The integer version multiplies before dividing so truncation happens only once.
		// Remapping 5 from 0 to 10 onto 0 to 100 gives 5 times 100 divided by 10, which is 50,
		// whereas dividing first would give 0.
		return (value - from1) * (to2 - from2) / (to1 - from1) + from2;
	}

    public static Vector2 FixedTouchDelta(this Touch aTouch)
    {
        // The ratio of frame time to touch time rescales the movement, so a 0.02 s frame with a
        // 0.01 s touch doubles deltaPosition. A touch deltaTime of 0 produces infinity or NaN, and
        // those cases fall back to 1.
        float factor = Time.deltaTime / aTouch.deltaTime;
        if( factor == 0 || float.IsNaN(factor) || float.IsInfinity(factor) )
            factor = 1;
        return aTouch.deltaPosition * factor;
    }
}
