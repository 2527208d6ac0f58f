// Stand-in for Unity's UI classes, not Unity itself: just the members the scripts call.
namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}
}
