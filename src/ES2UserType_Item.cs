/// <summary>
/// Saves only an Item's item_type, which goes through the ItemType type. The one-argument Read
/// creates a new Item and fills it through the two-argument overload.
/// </summary>
public class ES2UserType_Item : ES2Type
{
	public ES2UserType_Item() : base(typeof(Item)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		Item data = (Item) obj;
		writer.Write<ItemType>(data.item_type);
	}
	
	public override object Read(ES2Reader reader)
	{
		var container = new Item();
		Read(reader, container);
		return container;
	}

	public override void Read(ES2Reader reader, object c){
		var container = (Item) c;
		container.item_type = reader.Read<ItemType>();
	}
}
