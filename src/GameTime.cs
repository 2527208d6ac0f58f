/// <summary>
/// A clock reading of hour, minute and day, with a helper that turns hour and minute into minutes
/// since midnight.
/// </summary>
public class GameTime {
	public int hour;
	public int minute;
	public int day;

	/// <summary>
	/// The minutes since midnight.
	/// </summary>
	public int get_total_minues() {
		return get_total_minutes_for_hour_and_minute(hour, minute);
	}

	public static int get_total_minutes_for_hour_and_minute(int hour, int minute = 0) {
		// There is no range check: 19:30 gives 19 × 60 + 30 = 1170, and minutes past 59 simply add
		// on.
		return hour * 60 + minute;
	}
}
