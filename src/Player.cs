/// <summary>
/// Player state saved as one object: found and combined flags, inventory, progress and three health
/// values. Inventory and progress start as new empty objects.
/// </summary>
public class Player {
	public bool hammer_telescope_found;
	public bool map_shovel_found;
	public bool match_box_found;
	public bool combined_axe;
	public bool combined_egge;
	public bool combined_slingshot;
	public bool combined_angel;
	public Inventory inventory = new Inventory();
	public PlayerProgress player_progress = new PlayerProgress();
	public float _drink_health;
	public float _eat_health;
	public float _total_health;
}
