/*
 * Saves a PlayerProgress as four int counters, then four bool flags, then the _progress_percent
 * int. Read assigns them by position in the same order. A change to either list must be mirrored
 * in the other, or later values shift into the wrong fields.
 */
using UnityEngine;

public class ES2UserType_PlayerProgress : ES2Type
{
	public ES2UserType_PlayerProgress() : base(typeof(PlayerProgress)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		PlayerProgress data = (PlayerProgress) obj;
		writer.Write<int>(data.woods);
		writer.Write<int>(data.wood_piles_on_fire);
		writer.Write<int>(data.sos_build);
		writer.Write<int>(data.boats);
		writer.Write<bool>(data.axe);
		writer.Write<bool>(data.matchbox);
		writer.Write<bool>(data.telescope);
		writer.Write<bool>(data.pirate_stuff);
		writer.Write<int>(data._progress_percent);
	}
	
	public override object Read(ES2Reader reader)
	{
		// A new PlayerProgress is created and then passed to the overload below to be filled.
		var container = new PlayerProgress();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (PlayerProgress) c;
		container.woods = reader.Read<int>();
		container.wood_piles_on_fire = reader.Read<int>();
		container.sos_build = reader.Read<int>();
		container.boats = reader.Read<int>();
		container.axe = reader.Read<bool>();
		container.matchbox = reader.Read<bool>();
		container.telescope = reader.Read<bool>();
		container.pirate_stuff = reader.Read<bool>();
		container._progress_percent = reader.Read<int>();
	}
}
