/*
 * Returns a new list on each call holding Leaf, Liana and Branch, so callers can change it without
 * side effects.
 */
using System.Collections.Generic;
using UnityEngine;


public static class ItemTypeUtils
{
	public static List<ItemType> get_treeitem_types()
	{
		List <ItemType> treeitem_types = new List<ItemType>();
		treeitem_types.Add (ItemType.Leaf);
		treeitem_types.Add (ItemType.Liana);
		treeitem_types.Add (ItemType.Branch);
		return treeitem_types;
	}
}
