/*
 * Holds a player's items in a list and counts the items of one type by scanning all of them,
 * giving 0 for an empty list.
 */
using System.Collections.Generic;

public class Inventory {
	public List<Item> items = new List<Item>();

	public int number_of_items_of_type(ItemType type) {
		int count = 0;
		foreach (Item item in items) {
			if (item.item_type == type)
				count++;
		}
		return count;
	}
}
