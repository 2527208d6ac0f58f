/*
 * Saves a Player as seven bool flags, then its Inventory and PlayerProgress, then three float
 * health values. Read takes the values in the exact order Write emits them. Any added or reordered
 * field must therefore change in both methods, or every later value lands in the wrong field.
 */
using UnityEngine;

public class ES2UserType_Player : ES2Type
{
	public ES2UserType_Player() : base(typeof(Player)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		Player data = (Player) obj;
		writer.Write<bool>(data.hammer_telescope_found);
		writer.Write<bool>(data.map_shovel_found);
		writer.Write<bool>(data.match_box_found);
		writer.Write<bool>(data.combined_axe);
		writer.Write<bool>(data.combined_egge);
		writer.Write<bool>(data.combined_slingshot);
		writer.Write<bool>(data.combined_angel);
		// The nested objects are handled by ES2UserType_Inventory and ES2UserType_PlayerProgress
		// in this document.
		writer.Write<Inventory>(data.inventory);
		writer.Write<PlayerProgress>(data.player_progress);
		writer.Write<float>(data._drink_health);
		writer.Write<float>(data._eat_health);
		writer.Write<float>(data._total_health);
	}
	
	public override object Read(ES2Reader reader)
	{
		// A new Player is created and then filled through the two-argument Read below.
		var container = new Player();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (Player) c;
		container.hammer_telescope_found = reader.Read<bool>();
		container.map_shovel_found = reader.Read<bool>();
		container.match_box_found = reader.Read<bool>();
		container.combined_axe = reader.Read<bool>();
		container.combined_egge = reader.Read<bool>();
		container.combined_slingshot = reader.Read<bool>();
		container.combined_angel = reader.Read<bool>();
		container.inventory = reader.Read<Inventory>();
		container.player_progress = reader.Read<PlayerProgress>();
		container._drink_health = reader.Read<float>();
		container._eat_health = reader.Read<float>();
		container._total_health = reader.Read<float>();
	}
}
