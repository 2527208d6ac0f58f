/// <summary>
/// An inventory item known only by its type; the parameterless constructor leaves it as Leaf, the
/// enum's first value.
/// </summary>
public class Item {
	public ItemType item_type;

	public Item() {
	}

	public Item(ItemType type) {
		item_type = type;
	}
}
