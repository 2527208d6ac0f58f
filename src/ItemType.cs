/// <summary>
/// Item kinds; Leaf comes first, so it is the default value.
/// </summary>
public enum ItemType {
	Leaf, Liana, Branch, Stone, SlingShot, Angel, Axe, Egge, Shovel, TreasureMap
}
