/// <summary>
/// Base for filters that take a whole height grid and return a grid; GaussianFilter is the subclass
/// used here.
/// </summary>
public abstract class Filter {
	public abstract int[,] filter(int[,] map);
}
