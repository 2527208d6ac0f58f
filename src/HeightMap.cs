/// <summary>
/// Holds a height grid so it can be saved and read back as one object.
/// </summary>
public class HeightMap {
	public int[,] data;
}
