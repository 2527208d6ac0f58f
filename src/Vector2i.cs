/// <summary>
/// A class, not a struct: ES2UserType_Vector2i fills the object it is handed.
/// </summary>
public class Vector2i {
	public int x;
	public int y;

	public Vector2i() {
	}

	public Vector2i(int x, int y) {
		this.x = x;
		this.y = y;
	}

	public static Vector2i operator -(Vector2i a, Vector2i b) {
		return new Vector2i(a.x - b.x, a.y - b.y);
	}
}
