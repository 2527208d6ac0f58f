/*
 * Saves a HeightMap's data as a two-dimensional int array. The two-argument Read restores it. The
 * one-argument Read creates a new HeightMap and passes it to that overload.
 */
using UnityEngine;

public class ES2UserType_HeightMap : ES2Type
{
	public ES2UserType_HeightMap() : base(typeof(HeightMap)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		HeightMap data = (HeightMap) obj;
		writer.Write<int>(data.data);
	}
	
	public override object Read(ES2Reader reader)
	{
		var container = new HeightMap();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (HeightMap) c;
		container.data = reader.Read2DArray<int>();
	}
}
