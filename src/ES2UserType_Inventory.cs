/*
 * Saves an Inventory's items, with each element handled by the Item type. The two-argument Read
 * restores them as a list. The one-argument Read creates a new Inventory for it.
 */
using UnityEngine;

public class ES2UserType_Inventory : ES2Type
{
	public ES2UserType_Inventory() : base(typeof(Inventory)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		Inventory data = (Inventory) obj;
		writer.Write<Item>(data.items);
	}
	
	public override object Read(ES2Reader reader)
	{
		var container = new Inventory();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (Inventory) c;
		container.items = reader.ReadList<Item>();
	}
}
