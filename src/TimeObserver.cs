/// <summary>
/// Told by the island's clock each time game minutes pass.
/// </summary>
public interface TimeObserver {
	void TimeUpdate(int minutes_added, GameTime time, int day);
}
