/// <summary>
/// Writes an ItemType as its int value and reads it back by casting a raw 32-bit int.
/// </summary>
public class ES2UserType_ItemType : ES2Type
{
	public ES2UserType_ItemType() : base(typeof(ItemType)){}
	
	public override void Write(object obj, ES2Writer writer)
	{
		ItemType type = (ItemType) obj;
		writer.Write<int>((int)type);
	}
	
	public override object Read(ES2Reader reader)
	{
		return (ItemType)reader.reader.ReadInt32();
	}
}
