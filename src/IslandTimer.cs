/// <summary>
/// Island clock state: the current GameTime plus a separate day count, both saved and restored
/// together.
/// </summary>
public class IslandTimer {
	public GameTime time = new GameTime();
	public int day;
}
