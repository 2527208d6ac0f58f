/// <summary>
/// Counters and flags of the player's progress, plus a whole-number percentage.
/// </summary>
public class PlayerProgress {
	public int woods;
	public int wood_piles_on_fire;
	public int sos_build;
	public int boats;
	public bool axe;
	public bool matchbox;
	public bool telescope;
	public bool pirate_stuff;
	public int _progress_percent;
}
