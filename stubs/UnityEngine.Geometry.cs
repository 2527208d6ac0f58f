// Stand-in for Unity's vectors, rects, touches and UI geometry, not Unity itself: just the members
// the scripts call, with no renderer behind the camera.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator *(Vector2 a, float d) {
			return new Vector2(a.x * d, a.y * d);
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Touch {
		public Vector2 deltaPosition;
		public float deltaTime;
	}

	public class Camera : Component {
	}

	/// <summary>
	/// The host sets where the bottom-left corner stands in the world and the size.
	/// </summary>
	public class RectTransform : Component {
		public Vector3 position;
		public Vector2 sizeDelta;

		/// <summary>
		/// Bottom-left, top-left, top-right, bottom-right, as in Unity.
		/// </summary>
		public void GetWorldCorners(Vector3[] fourCornersArray) {
			fourCornersArray[0] = position;
			fourCornersArray[1] = new Vector3(position.x, position.y + sizeDelta.y, position.z);
			fourCornersArray[2] = new Vector3(position.x + sizeDelta.x, position.y + sizeDelta.y, position.z);
			fourCornersArray[3] = new Vector3(position.x + sizeDelta.x, position.y, position.z);
		}
	}

	public static class RectTransformUtility {
		/// <summary>
		/// With no camera, as for an overlay canvas, the screen point is the world point's x and y. The
		/// stand-in has no renderer to project through a camera, so every camera sees it so too.
		/// </summary>
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) {
			return new Vector2(worldPoint.x, worldPoint.y);
		}
	}
}
