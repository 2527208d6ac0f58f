/*
 * Saves an IslandTimer as its GameTime, which goes through the GameTime type, followed by its day
 * int. Read must take the values in the same order. The one-argument Read creates a new
 * IslandTimer first.
 */
using UnityEngine;

public class ES2UserType_IslandTimer : ES2Type
{
	public ES2UserType_IslandTimer() : base(typeof(IslandTimer)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		IslandTimer data = (IslandTimer) obj;
		writer.Write<GameTime>(data.time);
		writer.Write<int>(data.day);
	}
	
	public override object Read(ES2Reader reader)
	{
		var container = new IslandTimer();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (IslandTimer) c;
		container.time = reader.Read<GameTime>();
		container.day = reader.Read<int>();
	}
}
