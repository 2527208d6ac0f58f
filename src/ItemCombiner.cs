/*
 * Crafts a new item from two items by checking fixed type pairs in both argument orders, and
 * returns null when no pair matches.
 */
using UnityEngine;


public static class ItemCombiner
{
	public static Item combine_items(Item item1, Item item2, Inventory inventory)
	{
		Item new_item = check_items (item1, item2, inventory);
		if (new_item != null)
			return new_item;
		// Retrying with swapped arguments makes recipes order-free: Stone with Liana misses first,
		// then gives SlingShot.
		return check_items (item2, item1, inventory);
	}
		
	private static Item check_items(Item item1, Item item2, Inventory inventory)
	{
		ItemType t1 = item1.item_type;
		ItemType t2 = item2.item_type;

		if (t1 == ItemType.Liana && t2 == ItemType.Stone) {
			return new Item (ItemType.SlingShot);
		} 
		if (t1 == ItemType.Liana && t2 == ItemType.Branch) {
			return new Item (ItemType.Angel);
		} 
		else if (t1 == ItemType.Stone && t2 == ItemType.Branch) {
			// Axe only when none is held.
			if (inventory.number_of_items_of_type (ItemType.Axe) == 0)
				return new Item (ItemType.Axe);
			else
				return new Item(ItemType.Egge);
		}

		return null;
	}

}
