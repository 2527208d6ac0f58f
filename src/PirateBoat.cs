/*
 * Starts holding a Shovel and a TreasureMap; take_items hands over all held items and empties the
 * boat.
 */
using System.Collections.Generic;
using UnityEngine;

public class PirateBoat : MonoBehaviour
{

	public List<Item> items = new List<Item>();

	void Awake()
	{
		items.Add(new Item(ItemType.Shovel));
		items.Add(new Item(ItemType.TreasureMap));
	}

	public List<Item> take_items()
	{
		// Returns null rather than an empty list when nothing is held.
		if (items.Count == 0)
			return null;
		List<Item> item_copy = new List<Item> ();
		item_copy.AddRange (items);
		items.Clear ();
		return item_copy;
	}
}
