/*
 * Writes a Vector2i as its x int and then its y int. The two-argument Read assigns them back in
 * that order onto the object it is given.
 */
using UnityEngine;

public class ES2UserType_Vector2i : ES2Type
{
	public ES2UserType_Vector2i() : base(typeof(Vector2i)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		Vector2i data = (Vector2i) obj;
		writer.Write<int>(data.x);
		writer.Write<int>(data.y);
	}
	
	public override object Read(ES2Reader reader)
	{
		var container = new Vector2i();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (Vector2i) c;
		container.x = reader.Read<int>();
		container.y = reader.Read<int>();
	}
}
