/*
 * Saves a GameTime as three ints: hour, minute and day. The two-argument Read assigns them back in
 * that same order. The one-argument Read creates a new GameTime and passes it to that overload.
 */
using UnityEngine;

public class ES2UserType_GameTime : ES2Type
{
	public ES2UserType_GameTime() : base(typeof(GameTime)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		GameTime data = (GameTime) obj;
		writer.Write<int>(data.hour);
		writer.Write<int>(data.minute);
		writer.Write<int>(data.day);
	}
	
	public override object Read(ES2Reader reader)
	{
		var container = new GameTime();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (GameTime) c;
		container.hour = reader.Read<int>();
		container.minute = reader.Read<int>();
		container.day = reader.Read<int>();
	}
}
